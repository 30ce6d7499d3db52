// Stand-in for Xam.Plugin.DeviceInfo (not served): CrossDeviceInfo.Current answers for the machine the app runs on.
using System;
using System.IO;
using System.Reflection;

namespace Plugin.DeviceInfo
{
    public enum Platform
    {
        Unknown,
        Android,
        iOS,
        Windows,
        macOS,
        Linux
    }

    public static class CrossDeviceInfo
    {
        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation
    {
        private static readonly Version AppVersionNumber = (Assembly.GetEntryAssembly() ?? typeof(CrossDeviceInfo).Assembly).GetName().Version ?? new Version(1, 0);

        /// <summary>
        /// Id, Manufacturer and Model come from the host's /etc/machine-id and DMI files in this
        /// stub, falling back to the machine name or "Unknown", while the plugin asks the device's
        /// own platform APIs.
        /// </summary>
        public string Id => ReadFirstLine("/etc/machine-id") ?? Environment.MachineName;
        public string AppVersion => AppVersionNumber.ToString(2);
        public string AppBuild => AppVersionNumber.Build.ToString();
        public string Manufacturer => ReadFirstLine("/sys/class/dmi/id/sys_vendor") ?? "Unknown";
        public string Model => ReadFirstLine("/sys/class/dmi/id/product_name") ?? Environment.MachineName;
        public string Version => Environment.OSVersion.Version.ToString();

        public Platform Platform =>
            OperatingSystem.IsAndroid() ? Platform.Android :
            OperatingSystem.IsIOS() ? Platform.iOS :
            OperatingSystem.IsWindows() ? Platform.Windows :
            OperatingSystem.IsMacOS() ? Platform.macOS :
            OperatingSystem.IsLinux() ? Platform.Linux : Platform.Unknown;

        private static string ReadFirstLine(string path)
        {
            try
            {
                var line = File.Exists(path) ? File.ReadAllLines(path)[0].Trim() : null;
                return string.IsNullOrEmpty(line) ? null : line;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
