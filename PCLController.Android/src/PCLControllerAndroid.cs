/*
 * Wires Android implementations into the shared cross-platform facades and then adjusts System.Uri
 * behaviour. Init passes one Android object to each facade's MakeReal. It runs AndroidPatch last.
 */
namespace Melvibex.PCLController
{
	using System;
	using System.Reflection;

	using Android.Views;
	using Android.App;
	using Android.Runtime;

	using Android.Content;
	using Android.OS;
	using Java.Interop;

	using Java.Lang;

    public static class PCLControllerAndroid
    {
        public static void Init()
        {
			PCLFile.MakeReal(new PCLFileAndroid());
			PCLDevice.MakeReal(new PCLDeviceAndroid());
			PCLSaver.MakeReal(new PCLSaverAndroid());
			PCLUtil.MakeReal(new PCLUtilAndroid());
			PCLNetwork.MakeReal(new PCLNetworkAndroid());
			PCLImage.MakeReal(new PCLImageAndroid());

			/**
		     * Patch
		     * http://stackoverflow.com/questions/22875517/android-use-square-brackets-inside-http-get-request
		     */
			AndroidPatch();
        }

		private static void AndroidPatch() {
			// Very important! Forces the use of the static initializer
			// http://stackoverflow.com/questions/17459643/dnnull-in-xamarin-android/17465034#17465034
			var escapeDataString = Uri.EscapeDataString("");

			// Fix for <http://stackoverflow.com/a/2559163>
			var field = typeof(Uri).GetField("s_IriParsing", 
				BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetField);
			if (field != null) {
				field.SetValue(null, false);
			}
		}
    }

}
