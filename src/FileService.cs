/*
 * Keeps one static mutable List of RectangleF values, Bounds, null until assigned.
 */
namespace jaldezo
{
    using Android.OS;
	using MelveRix;
	using System.Collections.Generic;
	using Android.Content;
	using Android.Database;
	using System.Drawing;

    internal sealed class FileService {

		internal static List<RectangleF> Bounds;
	}
}
