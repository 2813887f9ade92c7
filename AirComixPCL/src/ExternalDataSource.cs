/*
 * Reuses all LocalDataSource behavior for external storage, changing only how a remote path maps
 * to a file path; ExternalRoot is a bookmark for that storage's root, built once on first use.
 */
using System.Collections.Concurrent;
using System.IO.Compression;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public class ExternalDataSource : LocalDataSource
	{
		private static AirComixBookmark externalRoot;
		public static AirComixBookmark ExternalRoot { 
			get {
				if (externalRoot == null) {
					externalRoot = new AirComixBookmark();
					externalRoot.TypeName = AirComixBookmark.GetTypeName (typeof(ExternalDataSource));
					externalRoot.ServerName = PCLLocal.GetString ("external_storage");
				}
				return externalRoot;
			}
		}

		protected override string LocalPath(string remotePath) {
			return AirComixPath.ExternalPath(remotePath);
		}
	}
}
