/*
 * Keeps a process-wide list of observers and passes each named signal, with its arguments, to
 * every registered observer in registration order on the calling thread. Observers can only be
 * cleared all at once, and one added twice receives each signal twice.
 */
using Android.Content;
using System.Collections.Generic;

namespace Melvibex.PCLController
{
    public static class SignalCenter
    {
		private static List<ISignalObserver> observerList = new List<ISignalObserver>();
		public static void AddObserver(ISignalObserver observer) {
			observerList.Add(observer);
		}

		public static void RemoveAllObservers() {
			observerList.Clear();
		}

		public static void MakeSignal (string signalName, params object[] args)
		{
			foreach (var o in observerList)
			{
				o.CatchSignal(signalName, args);
			}
		}

    }
}
