/*
 * Reports network state on Android. GetNetworkStatus classifies the active connection, and
 * GetReachability adds a blocking check that a fixed host answers. The DNS methods change,
 * process-wide, how long resolved addresses stay cached.
 */
namespace Melvibex.PCLController
{
	using System.Net;
	using System.Threading.Tasks;

	using Android.Net;

	using Application = Android.App.Application;

	public class PCLNetworkAndroid : IPCLNetwork
	{
		// Just use for checking host is reachable or not
		// 不被会挂的host
		private const string HostName = "http://www.bing.com";

		public void DefaultDnsCache()
		{
			// 120000 ms keeps a resolved address for two minutes; the 0 set by FlushDnsCache makes
			// new connections resolve again.
			ServicePointManager.DnsRefreshTimeout = 120000;
		}

		public void FlushDnsCache()
		{
			ServicePointManager.DnsRefreshTimeout = 0;
		}

		public NetworkStatus GetNetworkStatus()
		{
			var connectivityManager = Application.Context.GetSystemService("connectivity") as ConnectivityManager;
		
			var networkinfo = connectivityManager.ActiveNetworkInfo;
			if (networkinfo != null && networkinfo.IsConnected) {
				// Wi-Fi counts as Reachable and mobile data as Limit. Any other connected type,
				// like no connection at all, ends as Unreachable.
				if (networkinfo.Type == ConnectivityType.Wifi) {
					return NetworkStatus.Reachable;
				} else if (networkinfo.Type == ConnectivityType.Mobile) {
					return NetworkStatus.Limit;
				}
			}
				
			return NetworkStatus.Unreachable;
		}

		public NetworkStatus GetReachability()
		{
			var status = GetNetworkStatus();
			if (status == NetworkStatus.Unreachable)
				return status;

			// Blocks the calling thread on CheckHostAsync with 3000, and Task.Run unwraps the
			// inner task. A faulted wait throws, and that exception is logged and mapped to
			// Unreachable.
			var task = Task.Run(() => 
			{
				return PCLNetwork.CheckHostAsync(HostName, 3000);
			});

			try {
				task.Wait();
				if (task.IsFaulted || task.IsCanceled || !task.Result)
					status = NetworkStatus.Unreachable;
			} catch (System.Exception ex) {
				PCLLogger.WriteLog(ex.ToString()); 
				status = NetworkStatus.Unreachable;
			}
			return status;
		}
	}
}
