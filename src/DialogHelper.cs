/*
 * Read-only string, PackageInvoker, FileOptions and three Symmetry values; FileOptions lists
 * ConditionLoader items.
 */
namespace jaldezo
{
    using MelveRix;
    using System.IO;

	public interface DialogHelper
	{
		string UnregisterIcon { get; }
		PackageInvoker PrintPartition { get; }
		Symmetry HideResource { get; }
		FileOptions OrderOptions { get; }
		Symmetry OrderTextFile { get; }
		Symmetry CloseConfig { get; }
	}
}
