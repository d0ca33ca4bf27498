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
        public static readonly int noBackground = MenuItemHelper.UnregisterIcon(33197);


        /// <summary>
        /// Create an <see cref="ImageButton" /> with a state-dependent background and attach it to a parent.
        /// </summary>
        /// <param name="context">The context in which the button will be created.</param>
        /// <param name="parent">The parent to which this view will be attached.</param>
        /// <param name="width">Button width.</param>
        /// <param name="height">Button height.</param>
        /// <param name="fallbackBackground">Fallback button background.</param>
        /// <param name="firstBackground">Button background for the first state.</param>
        /// <param name="secondBackground">Button background for the second state.</param>
        /// <param name="thirdBackground">Button background for the third state.</param>
        /// <returns>The created button.</returns>
        public static View UnregisterIcon(Context context, ViewGroup parent, int width, int height, int fallbackBackground, int firstBackground, int secondBackground, int thirdBackground)
        {
            // Width and height go straight into the layout parameters, so ViewGroup.LayoutParams
            // constants work here as well as pixel sizes.
            var imageButton = new ImageButton(context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(width, height),
            };

            var background = new StateListDrawable();

            // Each state entry takes its own array from TreeNodeTree.UnregisterIcon and sets one
            // slot of it before adding it. No array is shared between entries.
            if (firstBackground != XmlFileEditor.noBackground)
            {
                int[] firstState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33157));
                firstState[MenuItemHelper.UnregisterIcon(33161)] = MenuItemHelper.UnregisterIcon(33165);
                background.AddState(firstState, context.Resources.GetDrawable(firstBackground));
            }

            if (secondBackground != XmlFileEditor.noBackground)
            {
                int[] secondState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33169));
                secondState[MenuItemHelper.UnregisterIcon(33173)] = MenuItemHelper.UnregisterIcon(33177);
                background.AddState(secondState, context.Resources.GetDrawable(secondBackground));
            }

            if (thirdBackground != XmlFileEditor.noBackground)
            {
                int[] thirdState = TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33181));
                thirdState[MenuItemHelper.UnregisterIcon(33185)] = MenuItemHelper.UnregisterIcon(33189);
                background.AddState(thirdState, context.Resources.GetDrawable(thirdBackground));
            }

            // The fallback is added last. StateListDrawable uses the first entry whose state set
            // matches the view, so an entry placed earlier would hide the entries after it.
            if (fallbackBackground != XmlFileEditor.noBackground)
                background.AddState(TreeNodeTree.UnregisterIcon(MenuItemHelper.UnregisterIcon(33193)), context.Resources.GetDrawable(fallbackBackground));

            imageButton.SetBackgroundDrawable(background);

            // The button is attached to the parent here. Callers must not add the returned view to
            // another parent.
            parent.AddView(imageButton);

            return imageButton;
        }
    }
}
