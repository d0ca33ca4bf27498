namespace jaldezo
{
    using MelveRix;
    using System.IO;

	public interface DialogHelper
	{
		string Sub { get; }
		PackageInvoker UpdateDate { get; }
		/// <summary>
		/// Three separate Symmetry properties; each takes None, Left or Right independently.
		/// </summary>
		Symmetry AutoHelper { get; }
		FileOptions TempDescription { get; }
		Symmetry CancelLink { get; }
		Symmetry ServiceClaims { get; }
	}
}
