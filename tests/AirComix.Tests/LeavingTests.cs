using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AirComixForms;
using AirComixForms.Droid;
using AirComixPCL;
using Android.App;
using Melvibex.PCLController;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace AirComix.Tests
{
    /// <summary>Leaving the app: the back key on a tab's root page, and going to the home screen while reading.</summary>
    public class LeavingTests
    {
        /// <summary>The back key, as Android delivers it to the activity in front.</summary>
        public static void Back()
        {
            AndroidHost.Activities.Last().OnBackPressed();
            User.Settle();
        }

        /// <summary>
        /// Back on a tab's root page shows a toast; a second press more than 3.5 s later shows it again, one within
        /// 3.5 s exits the process. So this runs in a process of its own: this assembly run as a program (Main).
        /// </summary>
        [Fact]
        public void BackTwiceWithinThreeAndAHalfSecondsExits()
        {
            var (lines, exitCode) = Run("");

            Assert.Equal(0, exitCode);
            User.Start();
            var toast = "[toast] " + PCLLocal.GetString("back_confirm");
            Assert.Equal(new[] { toast, toast, "[still running]" }, lines.Where(l => l == toast || l == "[still running]"));
        }

        /// <summary>Runs this assembly as a program (Main) in a process of its own, and returns what it printed.</summary>
        public static (string[] Lines, int ExitCode) Run(string arguments)
        {
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", $"\"{typeof(LeavingTests).Assembly.Location}\" {arguments}")
            { RedirectStandardOutput = true };
            using var app = Process.Start(start);
            var lines = app.StandardOutput.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            app.WaitForExit();
            return (lines, app.ExitCode);
        }

        /// <summary>Going to the home screen with a book open saves the page read, before the book is closed.</summary>
        [Fact]
        public void GoingHomeWhileReadingSavesThePage()
        {
            using var server = ServerTests.NewServer();
            ServerTests.AddUrlServer("Home", server.Port);
            RecentTests.OpenSeries("Home");
            RecentTests.Read("vol 1");
            RecentTests.TurnTo(3);
            AndroidHost.Home();
            User.Settle();
            var saved = BookmarkList.ItemAtIndex(0);
            Assert.Equal(("Home", RealServers.VolumeFolder, 2), (saved.ServerName, saved.Current, saved.Position));

            AndroidHost.Launch<MainActivity>();
            User.Settle();
            Assert.IsType<BookPage>(User.Page);
            Back();
        }

        /// <summary>
        /// Starts the app and presses back on the Local tab's root page: once, again 3.6 s later, then at once.
        /// Given a data folder, starts the app on it instead and prints whether each Recent row's cover is found.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 1)
            {
                Environment.SetEnvironmentVariable("AIRCOMIX_DATA", args[0]);
                User.Tab(0);
                foreach (var book in RecentTests.Books())
                    Console.WriteLine("[cover] " + File.Exists(book.Cover));
                return 0;
            }
            User.Tab(2);
            Back();
            Thread.Sleep(3600);
            Back();
            Console.WriteLine("[still running]");
            Back();
            return 1;
        }
    }
}
