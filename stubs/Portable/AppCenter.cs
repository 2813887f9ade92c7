// Stand-in for Microsoft.AppCenter (crash and usage reporting, a service that can't be had here): Start does nothing,
// and Crashes.TrackError writes the exception to standard error, so a failing handler is seen.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) { }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine($"[crash] {exception}");
        }
    }
}
