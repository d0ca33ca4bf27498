/*
 * Binds a list of catalog entries to the rows of a list view. Each DeploymentDesigner holds an
 * entry's id, title, HTML description, optional link and active flag. FormInfo, an ArrayAdapter
 * over those entries, fills each row's title, description and action image from the entry at that
 * position. The entry's id is stored as a string tag on the action image, and a tap on that image
 * passes the tag to the handler registered with SetItemClickHandler.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using Android.Graphics;
using Android.Nfc;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Text;
using Android.Content.Res;

namespace jaldezo
{
    public class DeploymentDesigner
    {
        public PluginFactory Id;
        public string Title;
        public string Description;
        public string Extra;
        public string Link;
        public bool IsActive;
        /// <summary>
        /// isActive defaults to false, so entries built without it are drawn in the inactive black
        /// and grey colours.
        /// </summary>
        public DeploymentDesigner
            (PluginFactory id, string title, string description, string extra, string link, bool isActive = false)
        {
            this.Id = id;
            Title = title;
            this.Description = description;
            this.Extra = extra;
            this.Link = link;
            this.IsActive = isActive;
        }
    }
    public class FormInfo : ArrayAdapter<DeploymentDesigner>
    {
        List<DeploymentDesigner> items;
        FormList sizes;
        public delegate void ItemClickHandler(string moduleName);
        ItemClickHandler itemClickHandler;
        public void SetItemClickHandler(ItemClickHandler handler)
        {
            itemClickHandler = handler;
        }
        PackageScope fonts;
        public FormInfo(Context context, List<DeploymentDesigner> items, FormList sizes) : base(context, Resource.Layout.appcatalog_list_item, items)
        {
            this.items = items;
            this.sizes = sizes;
            fonts = new PackageScope(context);
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var holder = new ItemHolder();
            holder.Adapter = this;
            LinearLayout row = convertView as LinearLayout;
            // Only a freshly inflated row gets a click subscription. A recycled row keeps the
            // holder it was built with, whose ActionButton is the same image view, so the tag it
            // reads at click time is the current one.
            if (row == null)
            {
                LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
                row = (LinearLayout)inflater.Inflate(Resource.Layout.appcatalog_list_item, DockingPaneSerializer.reasonLength);
                holder.ActionButton = row.FindViewById<ImageView>(Resource.Id.imageButton);
                holder.ActionButton.Click += holder.HandleClick;
            }
            // With no entries, the row is returned without being filled.
            if (Count == 0)
                return row;
            TextView title = row.FindViewById<TextView>(Resource.Id.title);
            TextView description = row.FindViewById<TextView>(Resource.Id.description);
            holder.ActionButton = row.FindViewById<ImageView>(Resource.Id.imageButton);
            title.SetTypeface(fonts.PrintPartition, TypefaceStyle.Bold);
            title.Visibility = ViewStates.Visible;
            description.Visibility = ViewStates.Visible;
            var item = base.GetItem(position);
            // The action image is hidden when the link is null or empty, so a link of "" gives
            // Gone.
            holder.ActionButton.Visibility = item.Link == null || item.Link.Length == 0 ? ViewStates.Gone : ViewStates.Visible;
            title.Text = item.Title;
            description.TextFormatted = Html.FromHtml(item.Description);
            // The id text is wrapped in a Java string so it can sit in the view's Tag; the click
            // handler casts it back to read it.
            holder.ActionButton.Tag = new Java.Lang.String(item.Id.ToString());
            title.SetTextColor(Context.Resources.GetColor(Resource.Color.button_blue));
            description.SetTextColor(Context.Resources.GetColor(Resource.Color.darkb));
            // Active entries keep the blue and dark pair set just above, while inactive ones are
            // overridden to black and grey.
            if (!item.IsActive)
            {
                title.SetTextColor(Context.Resources.GetColor(Resource.Color.black));
                description.SetTextColor(Context.Resources.GetColor(Resource.Color.grey));
            }
            return row;
        }

        sealed class ItemHolder
        {
            public FormInfo Adapter;
            public ImageView ActionButton;
            public void HandleClick(object sender, EventArgs e)
            {
                this.Adapter.itemClickHandler(((Java.Lang.String)((View)this.ActionButton).Tag).ToString());
            }
        }
    }
}
