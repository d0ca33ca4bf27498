// Stand-in for the Android platform (Mono.Android): Android.Runtime.
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable { }

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	// On Android this copies the app's resource ids into the library designers; here the ids are already final.
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}
