using System;

using Android.App;
using Android.Runtime;
using Java.Lang;

namespace jaldezo
{
    /// <summary>
    /// Приложение, устанавливает обработчик необработанных исключений.
    /// </summary>
    [Application]
    public class ActivityResolver : Application, Java.Lang.Thread.IUncaughtExceptionHandler
    {

        /// <summary>
        /// This is created in the constructor, so it already exists when OnCreate registers the
        /// handlers that use it.
        /// </summary>
        private BitmapStream crashReporter;

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="handle">дескриптор</param>
        /// <param name="transfer">владение дескриптором</param>
        public ActivityResolver(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer) 
        {
            this.crashReporter = new BitmapStream(this);
            TreeNodeEventArgs.UnregisterIcon();

        }

        /// <summary>
        /// creator
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            // Регистрируем обработчик проблемы
            Java.Lang.Thread.DefaultUncaughtExceptionHandler = this;
            // This covers managed exceptions that reach the app domain without being caught.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        public ServerSite UnregisterIcon
        {
            get { return this.crashReporter; }
        }

        public void UncaughtException(Java.Lang.Thread thread, Throwable ex)
        {
            // Java crashes are always reported with the terminating flag set to false.
            this.crashReporter.UnregisterIcon(ex.ToString(), false);
        }

        /// Собираем и обрабатываем проблему. 
        public void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The cast assumes the thrown object is a System.Exception.
            System.Exception exception = (System.Exception)e.ExceptionObject;
            this.crashReporter.UnregisterIcon(exception.ToString(), e.IsTerminating);
        }
    }
}
