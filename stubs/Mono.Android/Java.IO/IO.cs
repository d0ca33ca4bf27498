// Stand-in for the Android platform (Mono.Android): Java.IO. A File is a path on this machine.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string path;
		public File(string path) { this.path = path; }
		public override string ToString() { return path; }
	}

	public class IOException : Java.Lang.Exception
	{
		public IOException(string message) : base(message) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}
}
