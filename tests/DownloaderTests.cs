using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using norrolor.Properties;
using Xunit;
using static norrolor.Tests.WindowDriver;

namespace norrolor.Tests
{
    public class DownloaderTests
    {
        private static AsyncCompletedEventArgs Download(Downloader downloader, string file, bool cancel = false)
        {
            AsyncCompletedEventArgs result = null;
            var process = downloader.Download((sender, e) => { }, (sender, e) => result = e, file);
            if (cancel)
            {
                process.Dispose();
            }
            PumpUntil(() => result != null);
            return result;
        }

        [Fact]
        public void EachVersionDownloadsItsOwnArchive()
        {
            var folder = NewFolder();
            Settings.Default["WPFVersionArchiveUrl"] = MakeArchive(Path.Combine(folder, "wpf.zip"), "wpf");
            Settings.Default["UnityVersionArchiveUrl"] = MakeArchive(Path.Combine(folder, "unity.zip"), "unity");
            var downloaded = Path.Combine(folder, "downloaded.zip");
            var downloader = new Downloader();

            downloader.SetInstallerMode(InstallerMode.InstallingUnityVersion);
            Assert.Null(Download(downloader, downloaded).Error);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "unity.zip")), File.ReadAllBytes(downloaded));

            downloader.SetInstallerMode(InstallerMode.InstallingWPFVersion);
            Assert.Null(Download(downloader, downloaded).Error);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "wpf.zip")), File.ReadAllBytes(downloaded));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void UnansweredDownloadFailsAndDisposedOneIsCancelled()
        {
            var downloader = new Downloader();
            downloader.SetInstallerMode(InstallerMode.InstallingWPFVersion);
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Nothing listens on port 1.
            Settings.Default["WPFVersionArchiveUrl"] = "http://127.0.0.1:1/wpf.zip";
            Assert.NotNull(Download(downloader, file).Error);

            // A server that takes the connection and never answers keeps the download running.
            var silentServer = new TcpListener(IPAddress.Loopback, 0);
            silentServer.Start();
            Settings.Default["WPFVersionArchiveUrl"] = $"http://127.0.0.1:{((IPEndPoint)silentServer.LocalEndpoint).Port}/wpf.zip";
            Assert.True(Download(downloader, file, cancel: true).Cancelled);
            silentServer.Stop();
            File.Delete(file);
        }
    }
}
