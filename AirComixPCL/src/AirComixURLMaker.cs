/*
 * Builds the HTTP URLs for the sync server: resolving a PIN to an address, listing a folder,
 * fetching a file and opening the login page. The plain variants escape the whole path with
 * Uri.EscapeDataString, so slashes become %2F too. The Raw variants insert the path unchanged.
 * supportJson appends the json=true query.
 */
using System;
using Newtonsoft.Json;
using Melvibex.PCLController;

namespace AirComixPCL
{
	public static class AirComixURLMaker
	{
		// AirComix Sync Server
		public static class ServerDataSource
		{
			public static string ResolveAddress(string pinNumber)
			{
				return string.Format("http://pin-resolver.example:13579/AddressByPinNumber.102?pin={0}", pinNumber);
			}

			public static string GetFolder(string address, string dir, bool supportJson)
			{
				var url = string.Format("http://{0}/{1}", address, Uri.EscapeDataString(dir));
				if (supportJson)
					url += "?json=true";
				return url;
			}

			public static string GetFolderRaw(string address, string dir, bool supportJson)
			{
				var url = string.Format("http://{0}/{1}", address, dir);
				if (supportJson)
					url += "?json=true";
				return url;
			}

			public static string GetFile(string address, string remotePath)
			{
				return string.Format("http://{0}/{1}", address, Uri.EscapeDataString(remotePath));
			}

			public static string GetFileRaw(string address, string remotePath)
			{
				return string.Format("http://{0}/{1}", address, remotePath);
			}

			public static string Login(string address)
			{
				return string.Format("http://{0}/welcome.102", address);
			}
		}
	}
}
