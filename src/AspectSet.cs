/*
 * Keeps at most one registered instance of each closed AspectSet type and guards it with one lock.
 * Construction registers the new object and throws if one is already registered. Instance reads
 * the registration, PrintPartition clears it, and UnregisterIcon() passes the stored state to the
 * derived overload.
 */
using System;

namespace jaldezo
{
    public abstract class AspectSet<T0> where T0 : class
    {
        /// <summary>
        /// Static fields of a generic class are separate for each T0, so each closed type keeps its
        /// own registration and lock.
        /// </summary>
        private static AspectSet<T0> instance;
        private static object syncRoot = new object();
        private object state;

        protected abstract T0 UnregisterIcon(object state);

        public AspectSet(object state)
        {
            lock (syncRoot)
            {
                // A second constructor call throws while an instance is registered, so
                // PrintPartition must run before another can be built.
                if (AspectSet<T0>.instance != null)
                {
                    throw new InvalidOperationException();
                }

                AspectSet<T0>.instance = this;
                this.state = state;
            }
        }

        public static AspectSet<T0> Instance
        {
            get
            {
                AspectSet<T0> current = null;
                lock (syncRoot)
                {
                    current = AspectSet<T0>.instance;
                }

                return current;
            }
        }

        public void PrintPartition()
        {
            lock (syncRoot)
            {
                if (AspectSet<T0>.instance != null)
                {
                    // Clearing also swaps the stored state for SolutionInvoker.reasonLength, and
                    // later UnregisterIcon() calls pass that value on.
                    this.state = SolutionInvoker.reasonLength;
                    AspectSet<T0>.instance = null;
                }
            }
        }

        public T0 UnregisterIcon()
        {
            T0 result = null;
            lock (syncRoot)
            {
                // The derived overload runs inside the lock, so its calls are serialized against
                // construction and clearing for this T0.
                result = UnregisterIcon(state);
            }

            return result;
        }
    }
}
