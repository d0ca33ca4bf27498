/*
 * Defines a dialog in ProgressDialogStyle that shows the text_info_header layout and closes on the
 * back key or on a touch outside it.
 */
using Android.App;
using Android.Views;
using Android.Graphics;

namespace jaldezo
{
    public sealed class ReferenceDesigner : Android.App.Dialog
	{
		public delegate void SelectionFactory();
		View contentView;
		public ReferenceDesigner(Android.Content.Context context):base(context, Resource.Style.ProgressDialogStyle)
		{
			SetCancelable(true);
			SetCanceledOnTouchOutside(true);
			this.contentView = PageOptions.UnregisterIcon(ComponentSet.UnregisterIcon(context.GetSystemService(Service.LayoutInflaterService)).Inflate(Resource.Layout.text_info_header, null, true));
			SetContentView(this.contentView);
		}
	}
}
