// Stand-in for the Android platform (Mono.Android): Android.Net. A Uri keeps the string it was parsed from;
// the connectivity service reports this machine's network interfaces (loopback aside), connected where they are up.
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text) { this.text = text; }

		public static Uri Parse(string uriString) { return new Uri(uriString); }

		public string Scheme
		{
			get
			{
				int colon = text.IndexOf(':');
				int end = text.IndexOfAny(new[] { '/', '?', '#' });
				return colon > 0 && (end < 0 || colon < end) ? text.Substring(0, colon) : null;
			}
		}

		public override string ToString() { return text; }
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		internal ConnectivityManager() { }

		public NetworkInfo[] GetAllNetworkInfo()
		{
			return NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.Select(n => new NetworkInfo(n.OperationalStatus == OperationalStatus.Up ? NetworkInfo.State.Connected : NetworkInfo.State.Disconnected))
				.ToArray();
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public sealed class State : Java.Lang.Object
		{
			readonly string name;
			State(string name) { this.name = name; }
			public static State Connected { get; } = new State("CONNECTED");
			public static State Disconnected { get; } = new State("DISCONNECTED");
			public override string ToString() { return name; }
		}

		readonly State state;

		internal NetworkInfo(State state) { this.state = state; }

		public State GetState() { return state; }
	}
}
