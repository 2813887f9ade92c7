/*
 * Contract for querying the host device and app: OS type and version, client version number and
 * name, model, language and locale, orientation, rotation and display density, free space, and a
 * sleep-prevention switch.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Melvibex.PCLController
{
    public interface IPCLDevice
    {
        int GetOSType();
        int GetClientVersionNumber();
        string GetClientVersionName();
        string GetModelName();
        string GetLanguage();
        string GetDeviceLanguage();
        string GetLocale();
        string GetCountry();
        string GetOSVersion();
        string GetPackageName();
        bool IsPad();
        string GetAndroidId();
        DeviceOrientations GetOrientation();
        ulong GetFreeSpace();
        void PreventSleepMode(bool turnOn);
        float GetDisplayDensity();
        DeviceRotation GetRotation();
    }
}
