using Android.Content;
using Android.Graphics;


namespace jaldezo
{
    /// <summary>
    /// Класс хранит шрифты приложения.
    /// </summary>
    public class PackageScope
    {
        private Typeface boldTypeface;

        private Typeface regularTypeface;

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="context">контекст</param>
        public PackageScope(Context context)
        {
            // Bold uses the system sans-serif family.
            this.boldTypeface = Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold);
            // The path is relative to the app's assets folder, and that file must ship with the
            // app. Both typefaces are created once per instance.
            this.regularTypeface = Typeface.CreateFromAsset(context.Assets, "fonts/Roboto-Regular.ttf");
        }

        public Typeface UnregisterIcon
        {
            get { return this.boldTypeface; }
        }

        public Typeface PrintPartition
        {
            get { return this.regularTypeface; }
        }


    }
}
