using Android.Content;
using Android.Util;
using System;
using System.IO;
using System.Collections.Generic;

namespace jaldezo
{
	/// <summary>
	/// Holds a string resolved once at construction; the constructor argument is not used.
	/// </summary>
	public sealed class PathScope
	{

		private string feSchema;

		/// <summary>
		/// Initializes a new instance of the <see cref="PathScope" /> class.
		/// </summary>
		public PathScope(AddinDesigner whereBlock)

		{
			// Formatting with no arguments only turns doubled braces into single ones; a lone
			// placeholder in the looked-up text would throw FormatException.
			feSchema = string.Format(ServerInvoker.UnregisterIcon(1703555), Array.Empty<object>());
		}

		public string UnregisterIcon
		{
			get { return feSchema; }
		}

	}




	/// <summary>
	/// Page bitmap.
	/// </summary>
	public sealed class DirectoryConverter : GroupSettings
	{

		public Android.Graphics.Bitmap reasonLength;


		/// <summary>
		/// Initializes a new instance of the <see cref="DirectoryConverter" /> class.
		/// </summary>
		public DirectoryConverter()

		{
		}


		/// <summary>
		/// Gets the Android graphics bitmap.
		/// </summary>
		public Android.Graphics.Bitmap UnregisterIcon
		{
			get { return reasonLength; }
		}


		/// <summary>
		/// Releases the bitmap and clears the field, so a second call does nothing.
		/// </summary>
		public void PrintPartition()
		{
			if (reasonLength != null)
			{
				reasonLength.Dispose();
				reasonLength = null;
			}
		}

	}




	public sealed class Emulator : MenuItemProvider
	{

		public Android.Graphics.Bitmap reasonLength;


		/// <summary>
		/// Initializes a new instance of the <see cref="Emulator"/> class.
		/// </summary>
		public Emulator()

		{
		}


		/// <summary>
		/// Gets the Android graphics bitmap.
		/// </summary>
		public Android.Graphics.Bitmap UnregisterIcon
		{
			get { return reasonLength; }
		}


		/// <summary>
		/// Releases the bitmap and clears the field, so a second call does nothing.
		/// </summary>
		public void PrintPartition()
		{
			if (reasonLength != null)
			{
				reasonLength.Dispose();
				reasonLength = null;
			}
		}

	}




	/// <summary>
	/// Forwards page changes to the action on the thread whose looper was current when this object
	/// was built.
	/// </summary>
	public sealed class OutlineDictionary : Java.Lang.Object, Android.OS.Handler.ICallback

	{
		private ServerType feAction;


		private Android.OS.Handler handler;


		/// <summary>
		/// Initializes a new instance of the <see cref="OutlineDictionary" /> class.
		/// </summary>
		public OutlineDictionary(ServerType action)

		{
			if (action == null)
				throw new ArgumentNullException();

			feAction = action;
			handler = new Android.OS.Handler(this);
		}


		public void UnregisterIcon(int currentPage, int pageCount)

		{
			// Current page and page count travel in Arg1 and Arg2, so no object is allocated per
			// message.
			handler.SendMessage(handler.ObtainMessage(0, currentPage, pageCount, null));
		}

		public bool HandleMessage(Android.OS.Message msg)

		{
			feAction.UpdateBookmark(msg.Arg1, msg.Arg2);
			// Returning false lets the handler run its own message handling after the bookmark
			// update.
			return 0 != 0;
		}

	}




	/// <summary>
	/// Copies a region of a bitmap onto a new square bitmap.
	/// </summary>
	public sealed class XmlFileFactory

	{

		/// <summary>
		/// Initializes a new instance of the <see cref="XmlFileFactory"/> class.
		/// </summary>
		public XmlFileFactory()

		{
		}


		/// <summary>
		/// Returns a new white squareSize by squareSize square; the caller owns its bitmap and
		/// releases it through PrintPartition. The source rectangle is scaled into the destination
		/// rectangle, e.g. a 100x50 source drawn into a 200x100 destination doubles in size.
		/// Whatever the destination rectangle leaves uncovered, or the whole square when there is
		/// no source bitmap, stays white.
		/// </summary>
		public static DirectoryConverter UnregisterIcon(MenuItemProvider baseItemProperties, int xCoord, int yCoord, int sourceWidth, int iconHeight, int destX, int destY, int destWidth, int destHeight, int squareSize) {

			DirectoryConverter itemProperties = new DirectoryConverter();

			itemProperties.reasonLength = Android.Graphics.Bitmap.CreateBitmap(squareSize, squareSize,
				Android.Graphics.Bitmap.Config.Argb8888);
			itemProperties.reasonLength.EraseColor(Android.Graphics.Color.White);

			if (baseItemProperties != null && baseItemProperties.UnregisterIcon != null)
			{
				Android.Graphics.Canvas itemFacet = new Android.Graphics.Canvas(itemProperties.reasonLength);
				Android.Graphics.Paint paint = new Android.Graphics.Paint();
				itemFacet.DrawBitmap(baseItemProperties.UnregisterIcon,
					new Android.Graphics.Rect(xCoord, yCoord, xCoord + sourceWidth, yCoord + iconHeight),
					new Android.Graphics.Rect(destX, destY, destX + destWidth, destY + destHeight), paint);
			}

			return itemProperties;
		}

	}




	public sealed class ProcessProvider : DialogDesigner<int, MenuItemProvider, Emulator>
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessProvider" /> class.
		/// </summary>
		public ProcessProvider(int index, StreamOptions httpUrl, Emulator image)
			: base(index, httpUrl, image)
		{
		}


		/// <summary>
		/// Called when the object is created.
		/// </summary>
		protected override void UnregisterIcon()
		{
			++CloseConfig;
		}


		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		protected override void PrintPartition()
		{
			--CloseConfig;
		}


		protected override void OrderTextFile()
		{
			Instance.PrintPartition();
		}

	}




	/// <summary>
	/// Template for image providers with bitmap file storage.
	/// </summary>
	public abstract class DomainQueue<T0> : MemoryLoader<int, T0> where T0 : class

	{

		/// <summary>
		/// File name prefix.
		/// </summary>
		private string filePrefix;


		/// <summary>
		/// The file extension.
		/// </summary>
		private string fileExtension;


		/// <summary>
		/// The assets.
		/// </summary>
		private Android.Content.Res.AssetManager assets;


		/// <summary>
		/// Available resources.
		/// </summary>
		protected IReadOnlyList<bool> Resources;


        /// <summary>
        /// Maps an image number to a resource number.
        /// </summary>
        protected abstract int HideResource(int index);


        /// <summary>
        /// Gets the image from a stream.
        /// </summary>
        protected abstract T0 OrderOptions(Stream stream);


		/// <summary>
		/// Gets the default image.
		/// </summary>
		protected abstract T0 OrderTextFile();


		/// <summary>
		/// Initializes a new instance of the <see cref="DomainQueue{T0}" /> class.
		/// </summary>
		protected DomainQueue(Android.Content.Context context, string fileNamePrefix, string extension)

		{
			if (context == null || fileNamePrefix == null || extension == null)
				throw new ArgumentNullException();

			filePrefix = fileNamePrefix;
			fileExtension = extension;
			assets = context.Assets;
		}


		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		public override void PrintPartition()

		{
			filePrefix = null;
			fileExtension = null;
			assets = null;
            Resources = null;
		}


		/// <summary>
		/// Gets the image with the specified image number.
		/// </summary>
		public override T0 UnregisterIcon(int imageNumber)

		{
			T0 image;

			image = null;

			// Must run before OrderOptions: a subclass may set per-image state here that decoding
			// reads.
			int resource = HideResource(imageNumber);
			// Negative numbers, numbers past the list, and resources marked unavailable all fall
			// back to the default image. Resources has to be assigned before the first call.
			if (0 <= resource && resource < Resources.Count && Resources[resource])
			{
				// The stream is closed as soon as the image has been decoded.
				using (Stream stream = assets.Open(string.Format(ServerInvoker.UnregisterIcon(1703562), filePrefix, resource, fileExtension)))
					image = OrderOptions(stream);
			}
			else
				image = OrderTextFile();

			return image;
		}


	}




	/// <summary>
	/// Provider of image readers for local asset files.
	/// </summary>
	public sealed class ServerList : GroupSite

	{

		private Android.Content.Context agent;


		/// <summary>
		/// Initializes a new instance of the <see cref="ServerList"/> class.
		/// </summary>
		public ServerList(Android.Content.Context context) : base(context)

		{
			if (context == null)
				throw new ArgumentNullException();

			agent = context;
		}


		/// <summary>
		/// Called when the object is disposed.
		/// </summary>
		protected override void CloseConfig()

		{
			agent = null;
		}


		/// <summary>
		/// Same database path that ToolboxOptions copies the bundled asset to.
		/// </summary>
		protected override string OrderOptions() { return agent.GetDatabasePath("dicom/filepath.db").ToString(); }
		protected override ActivityInfo OrderTextFile() { return new ActivityInfo(agent); }

	}




	/// <summary>
	/// Provider of image readers for DICOM files.
	/// </summary>
	public sealed class NetworkStream : AspectSet<ActivityManager>

	{

		public NetworkStream(Android.Content.Context context) : base(context)

		{
		}


		protected override ActivityManager UnregisterIcon(object action) { return new ServerList(DatabaseInvoker.UnregisterIcon(action)); }

	}




	/// <summary>
	/// Metadata provider.
	/// </summary>
	/// <remarks>
	/// For DICOM image source metadata the file path database is copied from the package assets to the file system .
	/// </remarks>
	public sealed class ToolboxOptions : PluginProvider
	{

		private Android.Content.Context agent;

		public ToolboxOptions(Android.Content.Context context)
		{
			if (context == null)
				throw new ArgumentNullException();

			agent = context;
		}

		protected override Stream UnregisterIcon() { return agent.Assets.Open("dicom/filepath.db"); }
		protected override string PrintPartition() { return agent.GetDatabasePath("dicom/filepath.db").ToString(); }
		protected override string HideResource() { return agent.GetDatabasePath("dicom/filepath.x.db").ToString(); }

		/// <summary>
		/// Records the installed VersionCode so the copy is not repeated until the version goes up;
		/// Commit writes synchronously.
		/// </summary>
		protected override void OrderOptions() {
			var editor = agent.GetSharedPreferences(agent.PackageName, FileCreationMode.Private).Edit();
			var versionNumber = agent.PackageManager.GetPackageInfo(
				agent.PackageName, Android.Content.PM.PackageInfoFlags.MetaData).VersionCode;
			editor.PutInt("filepathversion", versionNumber);
			editor.Commit();
		}

		/// <summary>
		/// True when no version was stored yet or the stored one is older than the installed
		/// VersionCode, e.g. stored 7 with app 8. The default 0 is never used, because Contains is
		/// checked first.
		/// </summary>
		protected override bool OrderTextFile() { 
			var db = agent.GetSharedPreferences(agent.PackageName, FileCreationMode.Private);
			var versionNumber = agent.PackageManager.GetPackageInfo(
				agent.PackageName, Android.Content.PM.PackageInfoFlags.MetaData).VersionCode;
			return db.Contains("filepathversion") ?
				db.GetInt("filepathversion", 0) < versionNumber : true;
		}

		protected override System.IO.Stream CloseConfig() {
			return agent.Assets.Open("dicom/filepath.db");
		}

	}




	/// <summary>
	/// Resource image provider.
	/// </summary>
	public sealed partial class ActivityInfo : DomainQueue<ViewLayout>
	{
		/// <summary>
		/// Whether the current image is mirrored.
		/// </summary>
		private bool isFlip;


		/// <summary>
		/// Reads the images from the package assets beside the bundled database. An image number
		/// below QueueProvider.mirrorOffset counts as available when its asset opens; the others
		/// fall back to the default image.
		/// </summary>
		public ActivityInfo(Android.Content.Context context) : base(context, "dicom/", ".png")
		{
			List<bool> available = new List<bool>();
			for (int index = 0; index != QueueProvider.mirrorOffset; index++)
			{
				try
				{
					using (context.Assets.Open(string.Format(ServerInvoker.UnregisterIcon(1703562), "dicom/", index, ".png")))
						available.Add(true);
				}
				catch (Java.IO.FileNotFoundException)
				{
					available.Add(false);
				}
			}
			Resources = available;
		}


		/// <summary>
		/// Maps an image number to a resource number.
		/// </summary>
		protected override int HideResource(int index)
		{
			// Numbers at or past QueueProvider.mirrorOffset address mirrored copies of the same
			// pictures: with a count of 10, image 12 is resource 2 flipped. The flag is kept for
			// the OrderOptions call that follows.
			isFlip = index < QueueProvider.mirrorOffset ? false : true;

			return isFlip ? index - QueueProvider.mirrorOffset : index;
		}


		/// <summary>
		/// Gets the image from a stream.
		/// </summary>
		protected override ViewLayout OrderOptions(Stream stream)
		{
			Android.Graphics.Bitmap originalImage = Android.Graphics.BitmapFactory.DecodeStream(stream);

			if (isFlip)
			{
				Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
				// A negative x scale mirrors left to right.
				matrix.PreScale(-1.0f, 1.0f);
				Android.Graphics.Bitmap flippedBitmap = Android.Graphics.Bitmap.CreateBitmap(
					originalImage, 0, 0, originalImage.Width, originalImage.Height, matrix, false);
				// Only the mirrored copy is kept; the decoded original is released right away.
				originalImage.Dispose();
				originalImage = flippedBitmap;
			}

			ViewLayout itemCollection = new ViewLayout();
			itemCollection.reasonLength = new Emulator();
			itemCollection.reasonLength.reasonLength = originalImage;

			return itemCollection;
		}


		/// <summary>
		/// Gets the default image.
		/// </summary>
		protected override ViewLayout OrderTextFile()
		{
			ViewLayout deviceCollection = new ViewLayout();
			deviceCollection.reasonLength = new Emulator();
			// The default image carries no bitmap, so readers have to allow for null.
			deviceCollection.reasonLength.reasonLength = null;

			return deviceCollection;
		}


	}




	/// <summary>
	/// Support class for resource resolution.
	/// </summary>
	public sealed class ProcessResolver
	{
		/// <summary>
		/// X dot-pitch.
		/// </summary>
		private static int xDotPitch;


		/// <summary>
		/// Y dot-pitch.
		/// </summary>
		private static int yDotPitch;


		/// <summary>
		/// Surface width.
		/// </summary>
		private static int surfaceWidth;


		/// <summary>
		/// Surface height.
		/// </summary>
		private static int surfaceHeight;


		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessResolver"/> class.
		/// </summary>
		public ProcessResolver(Android.Content.Context context)
		{
			Android.Util.DisplayMetrics metrics = context.Resources.DisplayMetrics;
			// Rounds dpi to multiples of 150; Math.Round rounds halves to even, so 480 gives 3 and
			// 375 gives 2. The static values stay zero until an instance is built, and every new
			// instance overwrites them.
			xDotPitch = (int) System.Math.Round(metrics.Xdpi / 150.0f);
			yDotPitch = (int) System.Math.Round(metrics.Ydpi / 150.0f);
			surfaceWidth = metrics.WidthPixels;
			surfaceHeight = metrics.HeightPixels;
		}

		public static int UnregisterIcon
		{
			get { return xDotPitch; }
		}

		public static int PrintPartition
		{
			get { return yDotPitch; }
		}

		public static int HideResource
		{
			get { return surfaceWidth; }
		}

		public static int OrderOptions
		{
			get { return surfaceHeight; }
		}

	}




	/// <summary>
	/// Keeps a handler which periodically invokes a delegate.
	/// </summary>
	public class NetworkLoader : Java.Lang.Object, Android.OS.Handler.ICallback

	{
		/// <summary>
		/// Callback delegate.
		/// </summary>
		public delegate void AddinProvider(int elapsedMsec);


		private Android.OS.Handler handler;


		private int updateInterval;
		private bool isActive;


		private AddinProvider tickCallback;


		private long lastTicks;


		/// <summary>
		/// Initializes a new instance of the <see cref="NetworkLoader"/> class.
		/// </summary>
		public NetworkLoader(int updateFreqency, AddinProvider callback)
		{
			if (updateFreqency < 0)
				throw new ArgumentOutOfRangeException();

			handler = new Android.OS.Handler(this);
			// The interval never drops below OutlineScope.LastSelectedproperties.
			updateInterval = System.Math.Max(updateFreqency, OutlineScope.LastSelectedproperties);
			isActive = false;
			tickCallback = callback;
		}


		/// <summary>
		/// Starts keeping the handler.
		/// </summary>
		public void UnregisterIcon()
		{
			if (!isActive)
			{
				isActive = true;
				// SendMessageAtTime takes an absolute uptime in milliseconds, not a delay.
				// lastTicks is set only when the message was queued.
				if (handler.SendMessageAtTime(handler.ObtainMessage(), updateInterval))
					lastTicks = arr();
			}
		}


		/// <summary>
		/// Stops keeping the handler.
		/// </summary>
		public void PrintPartition()
		{
			// Stopping only clears the flag; the pending message arrives, sees it, and does not
			// repost, which ends the loop.
			isActive = false;
		}


		public bool IsActive
		{
			get { return isActive; }
		}


		public bool HandleMessage(Android.OS.Message msg)

		{
			if (isActive)
			{
				long currentTicks = arr();
				long elapsedTicks = currentTicks - lastTicks;
				// Caps the gap at 65535 ms, e.g. 70000 ms is reported as 65535.
				int elapsedMsec = elapsedTicks < 65536 ? (int)elapsedTicks : 65535;
				// The callback fires only once a full interval has passed; the value it gets is
				// never below OutlineScope.CurrentDepth.
				if (updateInterval <= elapsedMsec)
				{
					lastTicks = currentTicks;
					if (tickCallback != null)
						tickCallback(System.Math.Max(elapsedMsec, OutlineScope.CurrentDepth));
				}

				// Reposts with no delay, so while active the handler checks elapsed time on every
				// pass of the looper.
				if (isActive && handler.SendMessage(handler.ObtainMessage()))
				{ }
			}

			return 0 != 0;
		}

		/// <summary>
		/// Wall-clock milliseconds, so changing the system clock changes the measured gaps.
		/// </summary>
		public static long arr() { return System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond; }

	}




	/// <summary>
	/// Sequence formatting helpers.
	/// </summary>
	public sealed class MemoryService

	{

		/// <summary>
		/// Converts a sequence to a string.
		/// </summary>
		public static string UnregisterIcon<T>(IEnumerable<T> a)

		{
			return PrintPartition(a, "", "");
		}


		/// <summary>
		/// Converts a sequence to a string.
		/// </summary>
		public static string PrintPartition<T>(IEnumerable<T> a, string prefix, string suffix)

		{
			// A null sequence gives the text "null" and an empty one gives an empty string. For
			// example, 1 and 2 with prefix "<" and suffix ">" give "<1>, <2>".
			if (a == null) { return "null"; }

			string str = "";

			bool isFirst = true;

			foreach (T obj in a)
			{
				if (isFirst) { isFirst = 0 != 0; }
				else { str = str + ", "; }

				str = str + string.Format("{0}{1}{2}", prefix, obj, suffix);
			}

			str = str ?? "";

			return str;
		}

	}

}
