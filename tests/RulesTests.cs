using System;
using System.IO;
using Microsoft.Win32;
using Xunit;
using static norrolor.Tests.WindowDriver;

namespace norrolor.Tests
{
    public class RulesTests
    {
        [Fact]
        public void BlankStoredPathIsNoInstallationAndAnimationsPathIsRelative()
        {
            const string settingsKey = @"SOFTWARE\WELLAVEL\GC Forming Defects";
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(settingsKey))
                {
                    key.SetValue("Installation path", " ");
                }
                var settings = new InstallationSettingsAccessor();
                Assert.False(settings.HavePreviousGCFDInstallation);
                Assert.False(settings.HavePreviousGCFDAMInstallation);
                Assert.Throws<ArgumentException>(() => settings.SetGCFDAMInstallationPath(""));

                settings.SetGCFDAMInstallationPath(Path.Combine("Apps", "Anim.exe"));
                using (var key = Registry.CurrentUser.OpenSubKey(settingsKey))
                {
                    Assert.Equal(@"Anim_Data\Data\Animations", key.GetValue("Animation Module: animations local path"));
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(settingsKey, false);
            }
        }

        [Fact]
        public void FileHelperFindsFreeNamesAndReplacesOnCopy()
        {
            var folder = NewFolder();
            var file = Path.Combine(folder, "a.dll");
            File.WriteAllText(file, "new");
            Assert.Equal(Path.Combine(folder, "a (1).dll"), FileHelper.GetFileFreeName(file));
            File.WriteAllText(Path.Combine(folder, "a (1).dll"), "");
            Assert.Equal(Path.Combine(folder, "a (2).dll"), FileHelper.GetFileFreeName(file));

            var target = Path.Combine(folder, "target");
            FileHelper.CreateFolder(Path.Combine(target, "sub"), false);
            File.WriteAllText(Path.Combine(target, "sub", "a.dll"), "old");
            Directory.CreateDirectory(Path.Combine(folder, "source", "sub"));
            File.Copy(file, Path.Combine(folder, "source", "sub", "a.dll"));
            FileHelper.CopyDirectory(Path.Combine(folder, "source"), target);
            Assert.Equal("new", File.ReadAllText(Path.Combine(target, "sub", "a.dll")));

            FileHelper.CreateFolder(target, true);
            Assert.Empty(Directory.GetFileSystemEntries(target));
            Directory.Delete(folder, true);
        }
    }
}
