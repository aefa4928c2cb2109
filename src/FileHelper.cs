using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace norrolor
{
    /// <summary>
    /// File system work of the installer: the target and temp folders, copying and access rights.
    /// </summary>
    internal static class FileHelper
    {
        private const string InstallationFolderName = "WELLAVEL Glass App";

        public static bool WasDetected64BitOs => Environment.Is64BitOperatingSystem;

        /// <summary>
        /// The default target: the app's own subfolder under Program Files.
        /// </summary>
        public static string GetValidProgramFilesFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), InstallationFolderName);
        }

        /// <summary>
        /// The path itself or its closest parent that exists, or an empty string when none does.
        /// </summary>
        public static string GetExistsPath(string path)
        {
            while (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
            {
                path = Path.GetDirectoryName(path);
            }
            return path ?? string.Empty;
        }

        public static string GetDirActualPath(string path)
        {
            return Path.GetFullPath(path);
        }

        /// <summary>
        /// Copies the folder with all its files and subfolders. Existing files are replaced.
        /// </summary>
        public static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            foreach (var folder in Directory.GetDirectories(source))
            {
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// The first free name beside the path, such as "a (1).dll", then "a (2).dll".
        /// </summary>
        public static string GetFileFreeName(string path)
        {
            var folder = Path.GetDirectoryName(path);
            var name = Path.GetFileNameWithoutExtension(path);
            var extension = Path.GetExtension(path);
            for (var number = 1; ; number++)
            {
                var freePath = Path.Combine(folder, $"{name} ({number}){extension}");
                if (!File.Exists(freePath))
                {
                    return freePath;
                }
            }
        }

        /// <summary>
        /// Grants the built-in Users group full control of the folder, inherited by its files and
        /// subfolders, so that the app can write in its folder under Program Files.
        /// </summary>
        public static void ChangeFolderAccessMode(DirectoryInfo folder)
        {
            DirectorySecurity security;
            try
            {
                security = folder.GetAccessControl();
            }
            catch (PlatformNotSupportedException)
            {
                // A system without Windows access control lists (Mono on Linux) has no Users group
                // to grant; the folder keeps the rights it was made with.
                return;
            }
            security.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));
            folder.SetAccessControl(security);
        }

        /// <summary>
        /// Creates the folder; with clean, an existing one is first removed with all it holds.
        /// </summary>
        public static void CreateFolder(string path, bool clean)
        {
            if (clean && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
        }
    }
}
