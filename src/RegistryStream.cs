/*
 * Adds a dimension resource as extra left padding to views whose Java class simple name matches
 * one of two names, descending into container views recursively. A view counts as a container when
 * EmulatorQueue.UnregisterIcon returns non-null for it. The public overload reads the dimension
 * once and passes it to the private overload, which walks the children of each container.
 */
using Android.Content;
using Android.OS;
using Android.Views;

namespace jaldezo
{
    public sealed class RegistryStream
    {
        public RegistryStream()
        {
        }

        /// <summary>
        /// Both static fields are set once per process; only their comparison matters, and
        /// currentSdk is the device's API level.
        /// </summary>
        private static int thresholdSdk = MenuItemHelper.UnregisterIcon(656);

        private static int currentSdk = (int)Build.VERSION.SdkInt;

        public static void UnregisterIcon(Context context, View view)
        {
            // GetDimension returns a float, and the cast truncates it, e.g. 12.75 becomes 12.
            int dimension = (int)context.Resources.GetDimension(MenuItemHelper.UnregisterIcon(644));
            if (EmulatorQueue.UnregisterIcon(view) != null)
            {
                RegistryStream.UnregisterIcon(view, dimension);
                return;
            }
            if (ControlLayout.UnregisterIcon(view.Class.SimpleName, ServerInvoker.UnregisterIcon(4492)) || ControlLayout.UnregisterIcon(view.Class.SimpleName, ServerInvoker.UnregisterIcon(4509)))
            {
                // Above the threshold the left padding is replaced by the dimension; otherwise it
                // is added to the existing value. With dimension 12 and left padding 8, a newer
                // device gets 12 and an older one 20, and calling again on an older one adds
                // another 12.
                view.SetPadding((RegistryStream.currentSdk > RegistryStream.thresholdSdk) ? dimension : (view.PaddingLeft + dimension), view.PaddingTop, view.PaddingRight, view.PaddingBottom);
            }
        }

        /// <summary>
        /// Recursive walk: containers are never padded themselves, only descended into, and
        /// non-matching leaf views are left untouched.
        /// </summary>
        private static void UnregisterIcon(View view, int padding)
        {
            if (EmulatorQueue.UnregisterIcon(view) != null)
            {
                // BookmarkInfo.UnregisterIcon turns the view into a ViewGroup, and ChildCount is
                // read on every pass of the loop.
                ViewGroup viewGroup = BookmarkInfo.UnregisterIcon(view);
                int index = MenuItemHelper.UnregisterIcon(648);
                while (index < viewGroup.ChildCount)
                {
                    RegistryStream.UnregisterIcon(viewGroup.GetChildAt(index), padding);
                    index += MenuItemHelper.UnregisterIcon(652);
                }
                return;
            }
            if (ControlLayout.UnregisterIcon(view.Class.SimpleName, ServerInvoker.UnregisterIcon(4492)) || ControlLayout.UnregisterIcon(view.Class.SimpleName, ServerInvoker.UnregisterIcon(4509)))
            {
                view.SetPadding((RegistryStream.currentSdk > RegistryStream.thresholdSdk) ? padding : (view.PaddingLeft + padding), view.PaddingTop, view.PaddingRight, view.PaddingBottom);
            }
        }
    }
}
