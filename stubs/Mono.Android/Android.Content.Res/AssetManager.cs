// Stand-in for the Android platform (Mono.Android): AssetManager reads the app's assets from
// Android.Content.Context.AssetsDirectory on this machine; a missing asset throws Java.IO.FileNotFoundException.
using System.IO;

namespace Android.Content.Res
{
	public sealed class AssetManager : Java.Lang.Object
	{
		internal AssetManager() { }

		public Stream Open(string fileName)
		{
			string path = Path.Combine(Context.AssetsDirectory, fileName);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(fileName);
			return File.OpenRead(path);
		}
	}
}
