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
    /// A helper class to create image buttons with a state-dependent background.
    /// </summary>
    sealed class XmlFileEditor
    {
        /// <summary>
        /// Sentinel resource value. A background argument equal to it is skipped and adds no entry
        /// to the state list.
        /// </summary>
        public static readonly int reasonLength = MenuItemHelper.UnregisterIcon(33197);


        /// <summary>
        /// Create an <see cref="ImageButton" /> with a state-dependent background and attach it to a parent.
        /// </summary>
        /// <param name="reasonLength">The context in which the button will be created.</param>
        /// <param name="nodeInstance">The parent to which this view will be attached.</param>
        /// <param name="addressToken">Button width.</param>
        /// <param name="timerMap">Button height.</param>
        /// <param name="pathSet">Fallback button background.</param>
        /// <param name="propStoreCache">Button background for the first state.</param>
        /// <param name="managerCollection">Button background for the second state.</param>
        /// <param name="syncObjectLength">Button background for the third state.</param>
        /// <returns>The created button.</returns>
        public static View UnregisterIcon(Context reasonLength, ViewGroup nodeInstance, int addressToken, int timerMap, int pathSet, int propStoreCache, int managerCollection, int syncObjectLength)
        {
            // Width and height go straight into the layout parameters, so ViewGroup.LayoutParams
            // constants work here as well as pixel sizes.
            var imageButton = new ImageButton(reasonLength)
            {
                LayoutParameters = new ViewGroup.LayoutParams(addressToken, timerMap),
            };

            var background = new StateListDrawable();

            // Each state entry takes its own array from TreeNodeTree.UnregisterIcon and sets one
            // slot of it before adding it. No array is shared between entries.
            if (propStoreCache != XmlFileEditor.reasonLength)
            {
                int[] firstState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33157));
                firstState[MenuItemHelper.UnregisterIcon(33161)] = MenuItemHelper.UnregisterIcon(33165);
                background.AddState(firstState, reasonLength.Resources.GetDrawable(propStoreCache));
            }

            if (managerCollection != XmlFileEditor.reasonLength)
            {
                int[] secondState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33169));
                secondState[MenuItemHelper.UnregisterIcon(33173)] = MenuItemHelper.UnregisterIcon(33177);
                background.AddState(secondState, reasonLength.Resources.GetDrawable(managerCollection));
            }

            if (syncObjectLength != XmlFileEditor.reasonLength)
            {
                int[] thirdState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33181));
                thirdState[MenuItemHelper.UnregisterIcon(33185)] = MenuItemHelper.UnregisterIcon(33189);
                background.AddState(thirdState, reasonLength.Resources.GetDrawable(syncObjectLength));
            }

            // The fallback is added last. StateListDrawable uses the first entry whose state set
            // matches the view, so an entry placed earlier would hide the entries after it.
            if (pathSet != XmlFileEditor.reasonLength)
                background.AddState(TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33193)), reasonLength.Resources.GetDrawable(pathSet));

            imageButton.SetBackgroundDrawable(background);

            // The button is attached to the parent here. Callers must not add the returned view to
            // another parent.
            nodeInstance.AddView(imageButton);

            return imageButton;
        }
    }
}
