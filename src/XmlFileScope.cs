using Android.Graphics;
using MelveRix;
using Java.Security;

namespace jaldezo
{
    /// <summary>
    /// Color conversion helpers.
    /// </summary>
    public sealed class XmlFileScope
    {
        /// <summary>
        /// Split a packed color value into its channels and convert it to an Android <see cref="Color" />.
        /// </summary>
        /// <param name="packedColor">The packed color value.</param>
        /// <returns>The converted <see cref="Color" />.</returns>
        public static Color UnregisterIcon(int packedColor)
        {
            // Red is masked in 64-bit arithmetic, with the mask widened through uint. This keeps a
            // packed value with the top bit set from sign-extending when it is shifted down.
            int red = (int) ((packedColor & (long) (uint) MenuItemHelper.UnregisterIcon(33277)) >> MenuItemHelper.UnregisterIcon(33281));
            int green = (packedColor & MenuItemHelper.UnregisterIcon(33285)) >> MenuItemHelper.UnregisterIcon(33289);
            int blue = (packedColor & MenuItemHelper.UnregisterIcon(33293)) >> MenuItemHelper.UnregisterIcon(33297);

            // Alpha comes from the masked low bits with no shift.
            int alpha = packedColor & MenuItemHelper.UnregisterIcon(33301);

            return new Color(AssemblyTree.UnregisterIcon(Color.Argb(alpha, red, green, blue)));
        }
    }
}
