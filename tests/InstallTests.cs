using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using norrolor.Properties;
using Xunit;
using static norrolor.Tests.WindowDriver;

namespace norrolor.Tests
{
    public class InstallTests
    {
        private const string SettingsKey = @"SOFTWARE\WELLAVEL\GC Forming Defects";

        [Fact]
        public void InstallReachesFinishAndIsRecorded()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            var folder = NewFolder();
            Settings.Default["WPFVersionArchiveUrl"] = MakeArchive(Path.Combine(folder, "wpf.zip"),
                "WELLAVEL Glass App/", "WELLAVEL Glass App/GC Forming Defects App.exe",
                "WELLAVEL Glass App/GC Forming Defects Animation Module.exe", "readme.txt");
            // Named unlike the archive's app folder, so the loose files' folder has to be made.
            var target = Path.Combine(folder, "Glass");
            try
            {
                using (var boxes = new Boxes())
                using (var window = new MainWindow())
                {
                    window.Show();
                    var targetPath = Find<TextBox>(window, "TextTargetPath");
                    Assert.Equal(FileHelper.GetValidProgramFilesFolder(), targetPath.Text);
                    Find<CheckBox>(window, "LicenseAcceptedCheckBox").Checked = true;
                    targetPath.Text = target;
                    Find<Button>(window, "ButtonStart").PerformClick();
                    PumpUntil(() => Find<Panel>(window, "Step3FinishPanel").Visible);

                    var installed = Path.Combine(target, "WELLAVEL Glass App");
                    Assert.True(File.Exists(Path.Combine(installed, "GC Forming Defects App.exe")));
                    Assert.True(File.Exists(Path.Combine(target, "Glass", "readme.txt")));
                    using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                    {
                        Assert.Equal(installed, key.GetValue("Installation path"));
                        Assert.Equal("GC Forming Defects App.exe", key.GetValue("Executable file name"));
                        Assert.Equal(installed, key.GetValue("Animation Module: directory"));
                        Assert.Equal("GC Forming Defects Animation Module.exe", key.GetValue("Animation Module: file name"));
                    }
                    var settings = new InstallationSettingsAccessor();
                    Assert.True(settings.HavePreviousGCFDInstallation);
                    Assert.True(settings.HavePreviousGCFDAMInstallation);
                    Assert.Equal(installed, settings.PreviousGCFDAMInstallationPath);

                    Find<CheckBox>(window, "OpenInstallationFolderCheckBox").Checked = false;
                    Find<Button>(window, "ButtonExit").PerformClick();
                    Assert.True(window.IsDisposed);
                    Assert.False(Directory.Exists(TempPath));
                    Assert.Empty(boxes.Seen);
                }
                using (var window = new MainWindow())
                {
                    Assert.Equal(target, Find<TextBox>(window, "TextTargetPath").Text);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
                Directory.Delete(folder, true);
            }
        }

        private static MainWindow StartWithLicence(string target)
        {
            var window = new MainWindow();
            window.Show();
            Find<CheckBox>(window, "LicenseAcceptedCheckBox").Checked = true;
            Find<TextBox>(window, "TextTargetPath").Text = target;
            Find<Button>(window, "ButtonStart").PerformClick();
            return window;
        }

        [Fact]
        public void EntryEscapingTheExtractFolderIsCriticalError()
        {
            var folder = NewFolder();
            var escaped = Path.GetRandomFileName();
            // From the extract folder, "../../" leads to the system's temp folder.
            Settings.Default["WPFVersionArchiveUrl"] = MakeArchive(Path.Combine(folder, "wpf.zip"), "../../" + escaped);
            using (var boxes = new Boxes("OK"))
            using (var window = StartWithLicence(Path.Combine(folder, "WELLAVEL Glass App")))
            {
                PumpUntil(() => window.IsDisposed);
                Assert.Equal(new[] { "Critical error!: Some error happened during extracting installation files. Installation progress interrupted." }, boxes.Seen);
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), escaped)));
                Assert.False(Directory.Exists(TempPath));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CopyFailureIsCriticalErrorAndNothingIsRecorded()
        {
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            var folder = NewFolder();
            Settings.Default["WPFVersionArchiveUrl"] = MakeArchive(Path.Combine(folder, "wpf.zip"), "WELLAVEL Glass App/GC Forming Defects App.exe");
            // A file in the target's place: its folder can't be made.
            var target = Path.Combine(folder, "WELLAVEL Glass App");
            File.WriteAllText(target, "");
            using (var boxes = new Boxes("OK"))
            using (var window = StartWithLicence(target))
            {
                PumpUntil(() => window.IsDisposed);
                Assert.Equal(new[] { "Critical error!: Some error happened during extracting installation files. Installation progress interrupted." }, boxes.Seen);
                Assert.Null(Registry.CurrentUser.OpenSubKey(SettingsKey).GetValue("Installation path"));
                Assert.False(Directory.Exists(TempPath));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DownloadFailureIgnoresRetriesAndAborts()
        {
            // Nothing listens on port 1.
            Settings.Default["WPFVersionArchiveUrl"] = "http://127.0.0.1:1/wpf.zip";
            using (var boxes = new Boxes("Ignore", "Retry", "Abort"))
            using (var window = StartWithLicence(Path.GetTempPath()))
            {
                PumpUntil(() => boxes.Seen.Count == 1);
                Assert.True(Find<Panel>(window, "Step1StartPanel").Visible);
                Find<Button>(window, "ButtonStart").PerformClick();
                PumpUntil(() => window.IsDisposed);
                Assert.Equal(3, boxes.Seen.Count);
                Assert.All(boxes.Seen, seen => Assert.Equal("Error: Can't download the file!", seen));
            }
        }

        [Fact]
        public void ExitAsksAndYesStopsTheDownload()
        {
            // A server that takes the connection and never answers keeps the download running.
            var silentServer = new TcpListener(IPAddress.Loopback, 0);
            silentServer.Start();
            Settings.Default["WPFVersionArchiveUrl"] = $"http://127.0.0.1:{((IPEndPoint)silentServer.LocalEndpoint).Port}/wpf.zip";
            using (var boxes = new Boxes("No", "No", "Yes"))
            using (var window = new MainWindow())
            {
                window.Show();
                Find<Button>(window, "ButtonCancel").PerformClick();
                Assert.True(Find<Panel>(window, "Step1StartPanel").Visible);

                Find<CheckBox>(window, "LicenseAcceptedCheckBox").Checked = true;
                Find<Button>(window, "ButtonStart").PerformClick();
                Find<Button>(window, "ButtonCanselDone").PerformClick();
                Assert.True(Find<Panel>(window, "Step2Install").Visible);
                Find<Button>(window, "ButtonCanselDone").PerformClick();
                Assert.True(window.IsDisposed);
                Assert.False(Directory.Exists(TempPath));
                Assert.Equal(3, boxes.Seen.Count);
                Assert.All(boxes.Seen, seen => Assert.Equal("Vitreo installer: Are you sure you want to quit Vitreo Installer?", seen));
            }
            silentServer.Stop();
        }

        [Fact]
        public void LicenceGatesTheStartAndEmptyPathIsRefused()
        {
            using (var boxes = new Boxes("OK"))
            using (var window = new MainWindow())
            {
                window.Show();
                var accepted = Find<CheckBox>(window, "LicenseAcceptedCheckBox");
                var targetPath = Find<TextBox>(window, "TextTargetPath");
                var pressEnter = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.False(Find<Button>(window, "ButtonStart").Enabled);
                targetPath.Focus();
                pressEnter.Invoke(targetPath, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.True(accepted.Focused);

                accepted.Checked = true;
                Assert.True(Find<Button>(window, "ButtonStart").Enabled);
                targetPath.Text = "";
                pressEnter.Invoke(targetPath, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal(new[] { "Error: Installation path contains restricted characters, please remove it to continue." }, boxes.Seen);
                Assert.True(Find<Panel>(window, "Step1StartPanel").Visible);
            }
        }

        [Fact]
        public void BrowseOpensAtNearestFolderAndAddsTheAppFolder()
        {
            var folder = NewFolder();
            using (var boxes = new Boxes("OK"))
            using (var window = new MainWindow())
            {
                window.Show();
                var targetPath = Find<TextBox>(window, "TextTargetPath");
                targetPath.Text = Path.Combine(folder, "missing", "deeper");
                Find<Button>(window, "ButtonOpenFileDialog").PerformClick();
                Assert.Single(boxes.Seen);
                Assert.Equal(Path.Combine(folder, "WELLAVEL Glass App"), targetPath.Text);
            }
            Directory.Delete(folder, true);
        }
    }
}
