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
        public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(33273);


        /// <summary>
        /// Create a <see cref="TextView" /> to be used to separate sections and attach it to a parent.
        /// </summary>
        /// <param name="reasonLength">The <see cref="Context" /> in which the <see cref="View" /> is running.</param>
        /// <param name="nodeInstance">The parent to which this view will be attached.</param>
        /// <param name="addressToken">The label of the separator.</param>
        /// <param name="timerMap">The width of the drawable, in pixels.</param>
        /// <param name="pathSet">The height of the drawable, in pixels.</param>
        /// <param name="propStoreCache">Fallback label drawable.</param>
        /// <param name="managerCollection">Label drawable for the first state.</param>
        /// <param name="syncObjectLength">Label drawable for the second state.</param>
        /// <param name="rootPropStore">Label drawable for the third state.</param>
        /// <returns>The created label.</returns>
        public static TextView UnregisterIcon(Context reasonLength, LinearLayout nodeInstance, string addressToken, int timerMap, int pathSet, int propStoreCache, int managerCollection, int syncObjectLength, int rootPropStore)
        {
            var label = new TextView(reasonLength);

            var layout = new LinearLayout.LayoutParams(MenuItemHelper.UnregisterIcon(33201), MenuItemHelper.UnregisterIcon(33205));

            label.LayoutParameters = layout;

            var background = new StateListDrawable();

            // Each state entry takes its own array from TreeNodeTree.UnregisterIcon and sets one
            // slot of it before adding it.
            if (managerCollection != AddinQueue.reasonLength)
            {
                int[] firstState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33209));
                firstState[MenuItemHelper.UnregisterIcon(33213)] = MenuItemHelper.UnregisterIcon(33217);
                background.AddState(firstState, reasonLength.Resources.GetDrawable(managerCollection));
            }

            if (syncObjectLength != AddinQueue.reasonLength)
            {
                int[] secondState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33221));
                secondState[MenuItemHelper.UnregisterIcon(33225)] = MenuItemHelper.UnregisterIcon(33229);
                background.AddState(secondState, reasonLength.Resources.GetDrawable(syncObjectLength));
            }

            if (rootPropStore != AddinQueue.reasonLength)
            {
                int[] thirdState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33233));
                thirdState[MenuItemHelper.UnregisterIcon(33237)] = MenuItemHelper.UnregisterIcon(33241);
                background.AddState(thirdState, reasonLength.Resources.GetDrawable(rootPropStore));
            }

            // The fallback goes last because StateListDrawable picks the first matching entry, so
            // an earlier catch-all would shadow the other states.
            if (propStoreCache != AddinQueue.reasonLength)
                background.AddState(TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33245)), reasonLength.Resources.GetDrawable(propStoreCache));

            // SetCompoundDrawables only shows a drawable whose bounds are already set. That is why
            // the bounds are set from the given width and height before the label uses the
            // drawable.
            background.SetBounds(MenuItemHelper.UnregisterIcon(33249), MenuItemHelper.UnregisterIcon(33253), timerMap, pathSet);

            // Both paddings scale with the drawable size. The gap beside the icon comes from its
            // width, and the equal inner margin on all four sides comes from its height.
            var padding = timerMap / MenuItemHelper.UnregisterIcon(33257);
            var paddingVertical = pathSet / MenuItemHelper.UnregisterIcon(33261);

            label.Text = addressToken;
            label.SetTextAppearance(reasonLength, MenuItemHelper.UnregisterIcon(33265));
            label.SetTextColor(Color.White);
            // The state drawable sits on the left. The bottom slot gets NetworkLayout.reasonLength
            // rather than null.
            label.SetCompoundDrawables(background, null, null, NetworkLayout.reasonLength);
            label.CompoundDrawablePadding = padding;
            label.SetPadding(paddingVertical, paddingVertical, paddingVertical, paddingVertical);
            label.Gravity = (GravityFlags)MenuItemHelper.UnregisterIcon(33269);

            // The label is attached here. Callers must not add it to another parent.
            nodeInstance.AddView(label);

            return label;
        }
    }
}
