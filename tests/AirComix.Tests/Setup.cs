using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace AirComix.Tests
{
    static class Setup
    {
        public const string Pin = "0123456789";

        /// <summary>The AirComix server stand-in and the cloud stand-in, both serving Comics.</summary>
        public static AirComixServer.Server AirComix;
        public static CloudServers.Server Cloud;
        public static string Comics;

        /// <summary>
        /// Every test run keeps the app's data (preferences, folders) in a fresh folder of its own, and starts its
        /// servers before anything makes an HTTP client: the PIN lookup reaches the AirComix server through
        /// http_proxy (its host is fixed in the app), the cloud clients reach theirs through AIRCOMIX_CLOUD.
        /// </summary>
        [ModuleInitializer]
        internal static void DataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "aircomix-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("AIRCOMIX_DATA", folder);
            Comics = Path.Combine(folder, "comics");
            RealServers.MakeTree(Comics);
            AirComix = new AirComixServer.Server(Comics, 0, null, true, Pin);
            AirComix.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://" + AirComix.Address);
            Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
            Cloud = new CloudServers.Server(Comics, 0);
            Cloud.Start();
            Environment.SetEnvironmentVariable("AIRCOMIX_CLOUD", Cloud.Url);
        }
    }
}
