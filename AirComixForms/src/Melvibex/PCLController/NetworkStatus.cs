/*
 * Network reachability: none, through mobile carrier data, or through Wi-Fi.
 */
namespace Melvibex.PCLController
{
    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }
}
