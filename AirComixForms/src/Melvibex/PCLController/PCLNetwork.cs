/*
 * Small network helpers: a Basic auth token, a coarse reachability status from Xamarin.Essentials
 * Connectivity, and a polling wait on a task.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Text;
using Xamarin.Essentials;

namespace Melvibex.PCLController
{
    public static class PCLNetwork
    {
        // Auth string for base64
        public static string BasicAuth(string user, string password)
        {
            string plainAuthString = user + ":" + password;
            // Returns only the encoded token, without a "Basic " prefix; user "a" and password "b"
            // give "YTpi".
            string encodedAuthString = Convert.ToBase64String(Encoding.ASCII.GetBytes(plainAuthString));
            return encodedAuthString;
        }

        public static NetworkStatus GetNetworkStatus()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                var profiles = Connectivity.ConnectionProfiles;
                if (profiles.Contains(ConnectionProfile.Cellular) && !profiles.Contains(ConnectionProfile.WiFi))
                {
                    return NetworkStatus.ReachableViaCarrierDataNetwork;
                }
                // Any other profile mix, such as Wi-Fi plus cellular or Ethernet, reports Wi-Fi.
                return NetworkStatus.ReachableViaWiFiNetwork;
            }
            else
            {
                return NetworkStatus.NotReachable;
            }
        }        

        public static async Task<bool> WaitUntil(this Task thisTask, CancellationToken token)
        {
            while (!thisTask.IsCompleted && !token.IsCancellationRequested)
            {
                await Task.Delay(100).ConfigureAwait(false);
            }
            // Checks every 100 ms. Cancellation only stops the waiting, and a task that faulted,
            // was canceled or is still running gives false.
            return thisTask.Status == TaskStatus.RanToCompletion;
        }        
    }
}
