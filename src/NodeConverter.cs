/*
 * Base class for loaders that look up a result by key through an IDbConnection. The constructor
 * rejects a null connection and stores it. UnregisterIcon(key) hands the connection and the key to
 * the derived overload, and PrintPartition replaces the connection with WindowOptions.reasonLength
 * for every later lookup.
 */
using System;
using System.Data;

namespace jaldezo
{
    public abstract class NodeConverter<T0, TResult> : MemoryLoader<T0, TResult>
    {
        private IDbConnection connection;

        protected abstract TResult UnregisterIcon(IDbConnection connection, T0 p1);

        protected NodeConverter(IDbConnection connection)
        {
            if (null == connection)
            {
                throw new ArgumentNullException();
            }

            if (this.connection != null)
            {
                throw new InvalidOperationException();
            }

            this.connection = connection;
        }

        public override void PrintPartition()
        {
            connection = WindowOptions.reasonLength;
        }

        public override TResult UnregisterIcon(T0 key)
        {
            return UnregisterIcon(this.connection, key);
        }
    }
}
