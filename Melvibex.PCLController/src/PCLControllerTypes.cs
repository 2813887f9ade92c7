/*
 * Enums shared by the controller contracts; DialogButtons picks which buttons a message box offers
 * and DialogResult reports the pressed one, where NoAsk pairs with YesNoNoAsk and OKNoAsk, and
 * None is the default value.
 */
namespace Melvibex.PCLController
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait,
    }

    public enum DeviceRotation
    {
        Portrait,
        PortraitRev,
        Landscape,
        LandscapeRev,
    }

    public enum DialogButtons
    {
        AbortRetryIgnore,
        OK,
        OKCancel,
        RetryCancel,
        YesNo,
        YesNoCancel,
        YesNoNoAsk,
        OKNoAsk,
    }

    public enum DialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No,
        NoAsk,
    }

    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork,
    }
}
