/*
 * Defines a class that holds one boolean flag, set by its constructor and kept in a public field.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Json;

namespace jaldezo
{
    public class ClientFactory
    {
        /// <summary>
        /// Public and not read-only, so callers can still change it after construction.
        /// </summary>
        public bool reasonLength;
        public ClientFactory(bool reasonLength)
        {
            this.reasonLength = reasonLength;
        }
    }
}
