/*
 * Declares a callback for receiving a named signal with arbitrary arguments.
 */
using System.Runtime.CompilerServices;

namespace Melvibex.PCLController
{
    public interface ISignalObserver
    {
        void CatchSignal(string signalName, object[] args);
    }
}
