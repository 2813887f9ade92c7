/*
 * Button sets a message box can offer, and the result it returns; None is the zero value of
 * DialogResult.
 */
namespace Melvibex.PCLController
{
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
}
