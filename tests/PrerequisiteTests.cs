using System;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace norrolor.Tests
{
    public class PrerequisiteTests
    {
        private static readonly FieldInfo MonoOs = typeof(Environment).GetField("os", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo OsNameCache = typeof(OSPropertiesDetector).GetField("_osName", BindingFlags.NonPublic | BindingFlags.Static);

        private static void SetOs(PlatformID platform, int major, int minor, string servicePack)
        {
            MonoOs.SetValue(null, Activator.CreateInstance(typeof(OperatingSystem), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, new object[] { platform, new Version(major, minor), servicePack }, null));
            OsNameCache.SetValue(null, null);
        }

        private static void OnOs(PlatformID platform, int major, int minor, string servicePack, Action test)
        {
            var savedOs = MonoOs.GetValue(null);
            var savedOsName = OsNameCache.GetValue(null);
            try
            {
                SetOs(platform, major, minor, servicePack);
                test();
            }
            finally
            {
                MonoOs.SetValue(null, savedOs);
                OsNameCache.SetValue(null, savedOsName);
            }
        }

        private static bool IsValidOn(PlatformID platform, int major, int minor, string servicePack)
        {
            var valid = false;
            OnOs(platform, major, minor, servicePack, () => valid = OSPropertiesDetector.IsValidOsForInstallation);
            return valid;
        }

        [Fact]
        public void OsRuleAcceptsOnlySupportedWindows()
        {
            Assert.False(IsValidOn(PlatformID.Unix, 5, 4, ""));
            Assert.False(IsValidOn(PlatformID.Win32NT, 6, 0, ""));
            Assert.False(IsValidOn(PlatformID.Win32NT, 6, 1, ""));
            Assert.True(IsValidOn(PlatformID.Win32NT, 6, 1, "Service Pack 1"));
            Assert.True(IsValidOn(PlatformID.Win32NT, 6, 2, ""));
            Assert.True(IsValidOn(PlatformID.Win32NT, 10, 0, ""));
            OnOs(PlatformID.Win32NT, 6, 1, "Service Pack 1", () => Assert.Equal("Windows 7 Service Pack 1", OSPropertiesDetector.OsName));
        }

        [Fact]
        public void MainRefusesUnsupportedSystem()
        {
            // Mono's WinForms draws with Windows calls when the OS is set to Windows, so Main is
            // run on this machine's own system, which the rule refuses.
            using (var boxes = new Boxes("OK"))
            {
                typeof(OSPropertiesDetector).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "Error: Invalid Operating System.\nCurrent: \"\", but required \"Windows 7 Service Pack 1\"." }, boxes.Seen);
            }
        }

        [Fact]
        public void FrameworkRuleNeedsTheReleaseValue()
        {
            const string ndpKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
            Assert.False(OSPropertiesDetector.IsMinFrameworkVersionInstalled);
            try
            {
                using (var key = Registry.LocalMachine.CreateSubKey(ndpKey))
                {
                    Assert.False(OSPropertiesDetector.IsMinFrameworkVersionInstalled);
                    key.SetValue("Release", 378389);
                }
                Assert.True(OSPropertiesDetector.IsMinFrameworkVersionInstalled);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(ndpKey, false);
            }
        }
    }
}
