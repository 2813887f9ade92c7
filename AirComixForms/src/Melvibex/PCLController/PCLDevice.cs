/*
 * Reports device facts through static calls: display density and rotation from the main display
 * info of Xamarin.Essentials, the UI language from the current culture, and a fixed OS type value.
 */
using System.Globalization;
using Xamarin.Essentials;

namespace Melvibex.PCLController
{
    /// <summary>
    /// Values of PCLDevice.GetOSType(); a phone is the Android value.
    /// </summary>
    public static class OSType
    {
        public const int Android = 1;
        /// <summary>
        /// Mobile is an alias of Android, so both equal the value GetOSType returns.
        /// </summary>
        public const int Mobile = Android;
    }

    public static class PCLDevice
    {
        public static int GetOSType()
        {
            // Always returns 1 whatever device this runs on.
            return 1;
        }

        public static float GetDisplayDensity()
        {
            return (float)DeviceDisplay.MainDisplayInfo.Density;
        }

        public static DeviceRotation GetRotation()
        {
            // Any rotation other than 90, 180 or 270 degrees, including 0, falls back to Portrait.
            switch (DeviceDisplay.MainDisplayInfo.Rotation)
            {
                case DisplayRotation.Rotation90:
                    return DeviceRotation.Landscape;
                case DisplayRotation.Rotation180:
                    return DeviceRotation.PortraitRev;
                case DisplayRotation.Rotation270:
                    return DeviceRotation.LandscapeRev;
                default:
                    return DeviceRotation.Portrait;
            }
        }

        public static string GetLanguage()
        {
            // Two-letter code such as "en", so en-US and en-GB give the same result.
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }
    }
}
