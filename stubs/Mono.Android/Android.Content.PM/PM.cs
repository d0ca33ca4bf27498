// Stand-in for the Android platform (Mono.Android): Android.Content.PM. The package's version comes from
// PackageManager.AppVersionCode / AppVersionName.
using System;

namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		public static int AppVersionCode { get; } = 1;
		public static string AppVersionName { get; } = "1.0";

		internal PackageManager() { }

		public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			return new PackageInfo { PackageName = packageName, VersionCode = AppVersionCode, VersionName = AppVersionName };
		}
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public int VersionCode { get; set; }
		public string VersionName { get; set; }
	}

	[Flags]
	public enum PackageInfoFlags
	{
		MetaData = 128,
	}

	public enum ScreenOrientation
	{
		Landscape = 0,
	}
}
