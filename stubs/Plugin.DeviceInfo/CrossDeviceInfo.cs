// Headless stand-in for Xam.Plugin.DeviceInfo, written from the app's uses: the device is this machine,
// so the operating system's version is its version.
using System;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IDeviceInfo
    {
        // The operating system's version.
        Version VersionNumber { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new MachineDeviceInfo();

        sealed class MachineDeviceInfo : IDeviceInfo
        {
            public Version VersionNumber => Environment.OSVersion.Version;
        }
    }
}
