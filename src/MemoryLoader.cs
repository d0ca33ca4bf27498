/*
 * Declares an abstract key-to-value loader and MenuInvoker, the exception raised on malformed
 * stored data.
 */
using System;

namespace jaldezo {
	public abstract class MemoryLoader<reasonLength, nodeInstance>: FormResolver<reasonLength, nodeInstance>, EditorOptions {
		public abstract nodeInstance UnregisterIcon(reasonLength p0);
		public abstract void PrintPartition();
	}
	
	/// <summary>
	/// MenuItemStack throws this when a row's id is out of sequence or its text is null.
	/// </summary>
	public sealed class MenuInvoker : Exception {
		public MenuInvoker() {
		}
		public MenuInvoker(string message)
			: base(message) {
		}
		public MenuInvoker(string errorMessage, Exception innerException)
			: base(errorMessage, innerException) {
		}
	}
}
