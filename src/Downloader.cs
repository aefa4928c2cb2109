using System;
using System.ComponentModel;
using System.Net;
using norrolor.Properties;

namespace norrolor
{
    /// <summary>
    /// Downloads the archive of the version being installed. Each version's address is an
    /// application setting.
    /// </summary>
    internal class Downloader
    {
        private InstallerMode _installerMode;

        public void SetInstallerMode(InstallerMode installerMode)
        {
            _installerMode = installerMode;
        }

        /// <summary>
        /// Starts the download into the file. Disposing the result cancels a download that is
        /// still running, which then completes as cancelled.
        /// </summary>
        public IDisposable Download(DownloadProgressChangedEventHandler progressChanged, AsyncCompletedEventHandler completed, string filePath)
        {
            var client = new WebClient();
            client.DownloadProgressChanged += progressChanged;
            client.DownloadFileCompleted += completed;
            client.DownloadFileAsync(new Uri(GetArchiveUrl()), filePath);
            return new DownloadProcess(client);
        }

        private string GetArchiveUrl()
        {
            switch (_installerMode)
            {
                case InstallerMode.InstallingWPFVersion:
                    return Settings.Default.WPFVersionArchiveUrl;
                case InstallerMode.InstallingUnityVersion:
                    return Settings.Default.UnityVersionArchiveUrl;
                default:
                    throw new ArgumentException();
            }
        }

        private class DownloadProcess : IDisposable
        {
            private readonly WebClient _client;

            public DownloadProcess(WebClient client)
            {
                _client = client;
            }

            public void Dispose()
            {
                _client.CancelAsync();
                _client.Dispose();
            }
        }
    }
}
