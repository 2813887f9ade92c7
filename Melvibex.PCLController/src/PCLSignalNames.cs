/*
 * String constants naming UI and app-lifecycle signals: scrolling, row selection, pull-to-refresh
 * and becoming or resigning active; each value equals its constant's name, so senders and
 * listeners match by that text.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public class PCLSignalNames
    {
        public const string ScrollStarted = "ScrollStarted";
        public const string ScrollStopped = "ScrollStopped";
        public const string ScrolledToBottom = "ScrolledToBottom";
        public const string RowSelected = "RowSelected";
        public const string OnPullToRefresh = "OnPullToRefresh";
        public const string ApplicationDidBecomeActive = "ApplicationDidBecomeActive";
        public const string ApplicationWillResignActive = "ApplicationWillResignActive";
    }
}
