/*
 * Two parameterless actions plus a generic HideResource returning SelectionEventArgs typed by its
 * two arguments.
 */
namespace jaldezo
{
    using Android.Views;

    public interface ContextInvoker
    {
        void UnregisterIcon();
        void PrintPartition();
        SelectionEventArgs<HandleReturnSubset, HandleReturnRecord> HideResource<HandleReturnSubset, HandleReturnRecord>();
    }
}
