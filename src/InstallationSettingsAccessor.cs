using Microsoft.Win32;
using System;
using System.IO;

namespace norrolor
{
    /// <summary>
    /// Class deals with the HKEY_CURRENT_USER registries.
    /// First it retrieves info about previous installation and if is presented 
    /// later can set new information about the installation and toggles on or off its existence.
    /// </summary>
    public class InstallationSettingsAccessor
    {
        /// <summary>
        /// Key name to current user registry settings (usually in "SOFTWARE" key)
        /// </summary>
        private const string GCFDRootKey = @"SOFTWARE\WELLAVEL\GC Forming Defects";
        private const string GCFDInstallationPathKey = "Installation path";
        private const string GCFDExecutableFileNameKey = "Executable file name";

        private const string GCFDAMInstallationPathKey = "Animation Module: directory";
        private const string GCFDAMExecutableFileNameKey = "Animation Module: file name";
        private const string GCFDAMAnimationDirectoryKey = "Animation Module: animations local path";
        private const string GCFDAMAnimationDirRelativePath = @"Data\Animations";
        private const string GCFDAMAnimationDataSuffix = "_Data";

        /// <summary>
        /// CreateSubKey makes the settings key if it is absent, so constructing this object writes
        /// to the current user's registry even when nothing is stored yet.
        /// </summary>
        public InstallationSettingsAccessor()
        {
            using (var globalRegistryKey = Registry.CurrentUser.CreateSubKey(GCFDRootKey))
            {
                var gcfdInstallationPath = globalRegistryKey?.GetValue(GCFDInstallationPathKey) as string;
                var gcfdamInstallationPath = globalRegistryKey?.GetValue(GCFDAMInstallationPathKey) as string;

                // A value that is missing, not a string, or only whitespace counts as no previous
                // installation. The untrimmed value is kept as the path.
                HavePreviousGCFDAMInstallation = !string.IsNullOrEmpty(gcfdamInstallationPath?.Trim());
                HavePreviousGCFDInstallation = !string.IsNullOrEmpty(gcfdInstallationPath?.Trim());
                PreviousGCFDAMInstallationPath = gcfdamInstallationPath;
                PreviousGCFDInstallationPath = gcfdInstallationPath;
            }
        }

        /// <summary>
        /// Does current installation a previous installation of gcfd.
        /// </summary>
        public bool HavePreviousGCFDInstallation { get; }

        /// <summary>
        /// Is existing previous installation of gcfd animation module.
        /// </summary>
        public bool HavePreviousGCFDAMInstallation { get; }

        /// <summary>
        /// Path to folder where gcfd installed.
        /// </summary>
        public string PreviousGCFDInstallationPath { get; }

        /// <summary>
        /// Path to folder where gcfd animation module installed.
        /// </summary>
        public string PreviousGCFDAMInstallationPath { get; }

        /// <summary>
        /// Sets path to existing gcfd installation.
        /// </summary>
        public void SetGCFDInstallationPath(string path)
        {
            // Only null and empty are refused. Any other string is split and stored without
            // checking that the file exists.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Path cannot be null or empty.", nameof(path));

            // GetDirectoryName returns null for a root such as "C:\", so an empty string is stored
            // instead.
            var directory = Path.GetDirectoryName(path) ?? string.Empty;
            var exeFile = Path.GetFileName(path);

            using (var globalRegistryKey = Registry.CurrentUser.CreateSubKey(GCFDRootKey))
            {
                globalRegistryKey?.SetValue(GCFDInstallationPathKey, directory, RegistryValueKind.String);
                globalRegistryKey?.SetValue(GCFDExecutableFileNameKey, exeFile, RegistryValueKind.String);
            }
        }
        /// <summary>
        /// Sets path to existing gcfd animation module installation.
        /// </summary>
        public void SetGCFDAMInstallationPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Path cannot be null or empty.", nameof(path));

            var directory = Path.GetDirectoryName(path) ?? string.Empty;
            var exeFile = Path.GetFileName(path);
            // The result is relative to the module folder. For example, "C:\Apps\Anim.exe" gives
            // directory "C:\Apps", file "Anim.exe" and animations "Anim_Data\Data\Animations".
            var animationDir = $@"{Path.GetFileNameWithoutExtension(path)}{GCFDAMAnimationDataSuffix}\{GCFDAMAnimationDirRelativePath}";


            using (var globalRegistryKey = Registry.CurrentUser.CreateSubKey(GCFDRootKey))
            {
                globalRegistryKey?.SetValue(GCFDAMInstallationPathKey, directory, RegistryValueKind.String);
                globalRegistryKey?.SetValue(GCFDAMAnimationDirectoryKey, animationDir, RegistryValueKind.String);
                globalRegistryKey?.SetValue(GCFDAMExecutableFileNameKey, exeFile, RegistryValueKind.String);
            }
        }
    }
}
