// Stand-in for the Android platform (Mono.Android): Java.Interop.
using System;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable { }

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute(string name) { Name = name; }
		public string Name { get; private set; }
	}
}
