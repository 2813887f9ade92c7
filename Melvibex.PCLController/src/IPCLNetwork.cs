/*
 * Contract for DNS cache control and for reporting network reachability as a NetworkStatus.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLNetwork
    {
        void DefaultDnsCache();
        void FlushDnsCache();
        NetworkStatus GetNetworkStatus();
        NetworkStatus GetReachability();
    }
}
