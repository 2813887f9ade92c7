using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace AirComix.Tests
{
    static class Setup
    {
        /// <summary>
        /// Every test run keeps the app's data (preferences, folders) in a fresh folder of its own.
        /// </summary>
        [ModuleInitializer]
        internal static void DataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "aircomix-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("AIRCOMIX_DATA", folder);
        }
    }
}
