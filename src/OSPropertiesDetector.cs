/*
 * Reads Environment.OSVersion and the local machine registry to decide whether the installer may
 * run and to give the OS a readable name. OsName is built once by GetOsName and cached in a static
 * field. The validity and framework checks are recomputed on every property read. The framework
 * check only looks for a Release value under the .NET 4 Full setup key, without comparing its
 * number.
 */
using System;
using Microsoft.Win32;

namespace norrolor
{
    internal static class OSPropertiesDetector
    {
        private static string _osName;

        /// <summary>
        /// The ?? operator recomputes only while the field is null, so an unrecognised OS caches
        /// the empty string and is never rebuilt.
        /// </summary>
        public static string OsName => _osName ?? (_osName = GetOsName());
        public static string MinFrameWorkVersion => ".Net Framework 4.5";

        /// <summary>
        /// Unlike OsName, this is not cached and re-reads the OS version on each access.
        /// </summary>
        public static bool IsValidOsForInstallation => CheckIsValidOsForInstallation();
        public static bool IsMinFrameworkVersionInstalled => CheckIsMinFrameworkVersionInstalled();
        /// <summary>
        /// NT version 6.0; used both for the service pack rule and for the minimum OS named in
        /// Program's error message.
        /// </summary>
        public static bool IsVista => 
            Environment.OSVersion.Version.Major == 6 && 
            Environment.OSVersion.Version.Minor == 0;

        private static bool CheckIsMinFrameworkVersionInstalled()
        {
            using (var ndpKey = 
                Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // False when the key is missing or has no Release value; the using block disposes
                // the key either way.
                return ndpKey != null && ndpKey.GetValue("Release") != null;
            }
        }
        private static bool CheckIsValidOsForInstallation()
        {
            var osVersion = Environment.OSVersion;
            var version = osVersion.Version;
            const int WINDOWS_NT6_MAJOR = 6;
            const int WINDOWS_8_MINOR = 2;
            const int WINDOWS_10_MAJOR = 10;
            const int WINDOWS_VISTA_SP2_BUILD = 6002;

            if (osVersion.Platform != PlatformID.Win32NT)
                return false;

            // Example: 6.1 passes (Major 6, Minor 1); 10.0 also passes here, but is already
            // accepted by isWindows10OrNewer without a service pack.
            var isVistaOrWindows7 = version.Major >= WINDOWS_NT6_MAJOR && version.Minor < WINDOWS_8_MINOR;
            // Matches 6.2 and 6.3 only; 10.x is left to the next check.
            var isWindows8OrNewer = version.Major == WINDOWS_NT6_MAJOR && version.Minor >= WINDOWS_8_MINOR;
            var isWindows10OrNewer = version.Major >= WINDOWS_10_MAJOR;
            // Vista needs Service Pack 2 (build 6002), Windows 7 any service pack.
            var hasSpInstalled = !string.IsNullOrEmpty(osVersion.ServicePack) &&
                (!IsVista || version.Build >= WINDOWS_VISTA_SP2_BUILD);
            
            // && binds tighter than ||, so the service pack rule applies only to the Vista and
            // Windows 7 case; 6.1 with no service pack text gives false, while 6.3 gives true.
            return isWindows10OrNewer || isWindows8OrNewer || isVistaOrWindows7 && hasSpInstalled;
        }
        private static string GetOsName()
        {
            var osVersion = Environment.OSVersion;
            var version = osVersion.Version;
            var operatingSystemName = string.Empty;

            // The 9x family is told apart by Minor; any other minor leaves the name empty.
            if (osVersion.Platform == PlatformID.Win32Windows) {
                switch (version.Minor) {
                    case 0:
                        operatingSystemName = "95";
                        break;
                    case 10:
                        // 98 Second Edition is build 2222; its "A" is in the service pack text.
                        if (version.Build == 2222)
                            operatingSystemName = "98SE";
                        else
                            operatingSystemName = "98";
                        break;
                    case 90:
                        operatingSystemName = "Me";
                        break;
                }
            }
            else if (osVersion.Platform == PlatformID.Win32NT) {
                switch (version.Major) {
                    case 3:
                        operatingSystemName = "NT 3.51";
                        break;
                    case 4:
                        operatingSystemName = "NT 4.0";
                        break;
                    case 5:
                        // 5.0 gives "2000", and any other 5.x minor gives "XP".
                        operatingSystemName = version.Minor == 0 ? "2000" : "XP";
                        break;
                    case 6:
                        switch (version.Minor) {
                            case 0:
                                operatingSystemName = "Vista";
                                break;
                            case 1:
                                operatingSystemName = "7";
                                break;
                            case 2:
                                operatingSystemName = "8";
                                break;
                            case 3:
                                operatingSystemName = "8.1";
                                break;
                        }
                        break;
                    case 10:
                        operatingSystemName = "10";
                        break;
                }
            }

            // An empty name means the version matched no case, and it is returned as empty with no
            // "Windows" prefix; 6.1 with "Service Pack 1" gives "Windows 7 Service Pack 1".
            if (!string.IsNullOrEmpty(operatingSystemName)) {
                operatingSystemName = "Windows " + operatingSystemName;
                if (!string.IsNullOrEmpty(osVersion.ServicePack))
                    operatingSystemName += " " + osVersion.ServicePack;
            }

            return operatingSystemName;
        }
    }
}
