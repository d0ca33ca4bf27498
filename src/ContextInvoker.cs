namespace jaldezo
{
    using Android.Views;

    public interface ContextInvoker
    {
        void Swap();
        void ControlPoints();
        /// <summary>
        /// Both type parameters are chosen by the caller at each call.
        /// </summary>
        SelectionEventArgs<HandleReturnSubset, HandleReturnRecord> Handle<HandleReturnSubset, HandleReturnRecord>();
    }
}
