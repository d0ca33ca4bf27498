/*
 * Computes four pixel sizes once, at construction, as fixed fractions of the screen width read
 * from the context's display metrics. For a width of 1080 pixels the sizes come out as 540, 405,
 * 243 and 167.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Views.InputMethods;
using Android.Text;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;

using Android.Content.PM;
using Android.Views.Accessibility;
using Android.Net;

namespace jaldezo
{
    public class FormList
    {
        public int LargeSize;
        public int MediumSize;
        public int SmallSize;
        public int ExtraSmallSize;
        public FormList(Context context)
        {
            int width = context.Resources.DisplayMetrics.WidthPixels;
            int height = context.Resources.DisplayMetrics.HeightPixels;
            // Each (int) cast truncates toward zero rather than rounding.
            this.LargeSize = (int)(0.5f * width);
            MediumSize = (int)(0.375f * width);
            SmallSize = (int)(0.2255f * width);
            ExtraSmallSize = (int)(0.1547f * width);
        }
    }
}
