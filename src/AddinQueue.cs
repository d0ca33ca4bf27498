using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelveRix;
using Java.Security;
namespace jaldezo
{
    /// <summary>
    /// A helper class to create header text with a state-dependent drawable.
    /// </summary>
    sealed class AddinQueue
    {
        /// <summary>
        /// Sentinel resource value. A drawable argument equal to it is skipped and adds no entry to
        /// the state list.
        /// </summary>
        public static readonly int noDrawable = MenuItemHelper.UnregisterIcon(33273);


        /// <summary>
        /// Create a <see cref="TextView" /> to be used to separate sections and attach it to a parent.
        /// </summary>
        /// <param name="context">The <see cref="Context" /> in which the <see cref="View" /> is running.</param>
        /// <param name="parent">The parent to which this view will be attached.</param>
        /// <param name="text">The label of the separator.</param>
        /// <param name="width">The width of the drawable, in pixels.</param>
        /// <param name="height">The height of the drawable, in pixels.</param>
        /// <param name="fallbackDrawable">Fallback label drawable.</param>
        /// <param name="firstStateDrawable">Label drawable for the first state.</param>
        /// <param name="secondStateDrawable">Label drawable for the second state.</param>
        /// <param name="thirdStateDrawable">Label drawable for the third state.</param>
        /// <returns>The created label.</returns>
        public static TextView UnregisterIcon(Context context, LinearLayout parent, string text, int width, int height, int fallbackDrawable, int firstStateDrawable, int secondStateDrawable, int thirdStateDrawable)
        {
            var label = new TextView(context);

            var layout = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(33201), MenuItemHelper.UnregisterIcon(33205));

            label.LayoutParameters = layout;

            var background = new StateListDrawable();

            // Each state entry takes its own array from TreeNodeTree.UnregisterIcon and sets one
            // slot of it before adding it.
            if (firstStateDrawable != AddinQueue.noDrawable)
            {
                int[] firstState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33209));
                firstState[MenuItemHelper.UnregisterIcon(33213)] = MenuItemHelper.UnregisterIcon(33217);
                background.AddState(firstState, context.Resources.GetDrawable(firstStateDrawable));
            }

            if (secondStateDrawable != AddinQueue.noDrawable)
            {
                int[] secondState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33221));
                secondState[MenuItemHelper.UnregisterIcon(33225)] = MenuItemHelper.UnregisterIcon(33229);
                background.AddState(secondState, context.Resources.GetDrawable(secondStateDrawable));
            }

            if (thirdStateDrawable != AddinQueue.noDrawable)
            {
                int[] thirdState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33233));
                thirdState[MenuItemHelper.UnregisterIcon(33237)] = MenuItemHelper.UnregisterIcon(33241);
                background.AddState(thirdState, context.Resources.GetDrawable(thirdStateDrawable));
            }

            // The fallback goes last because StateListDrawable picks the first matching entry, so
            // an earlier catch-all would shadow the other states.
            if (fallbackDrawable != AddinQueue.noDrawable)
                background.AddState(TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33245)), context.Resources.GetDrawable(fallbackDrawable));

            // SetCompoundDrawables only shows a drawable whose bounds are already set. That is why
            // the bounds are set from the given width and height before the label uses the
            // drawable.
            background.SetBounds(MenuItemHelper.UnregisterIcon(33249), MenuItemHelper.UnregisterIcon(33253), width, height);

            // Both paddings scale with the drawable size. The gap beside the icon comes from its
            // width, and the equal inner margin on all four sides comes from its height.
            var padding = width / MenuItemHelper.UnregisterIcon(33257);
            var paddingVertical = height / MenuItemHelper.UnregisterIcon(33261);

            label.Text = text;
            label.SetTextAppearance(context, MenuItemHelper.UnregisterIcon(33265));
            label.SetTextColor(Color.White);
            // The state drawable sits on the left. The bottom slot gets NetworkLayout.reasonLength
            // rather than null.
            label.SetCompoundDrawables(background, null, null, NetworkLayout.reasonLength);
            label.CompoundDrawablePadding = padding;
            label.SetPadding(paddingVertical, paddingVertical, paddingVertical, paddingVertical);
            label.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(33269);

            // The label is attached here. Callers must not add it to another parent.
            parent.AddView(label);

            return label;
        }
    }
}
