/*
 * Drives the installer window through its steps. Pressing Start stores the target folder, sets the
 * downloader mode and downloads a zip into a temp folder. The download's completion callback
 * starts the extractor worker, which unpacks the zip into the temp Extractor folder. The
 * extractor's completion starts the copier worker, which copies files into the target and runs any
 * VC_redist installers; on success the found executable paths go to the settings accessor and the
 * Finish page appears. One progress bar spans the three stages, and closing asks for confirmation
 * unless the install completed or an error forced the close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Windows.Forms;

namespace norrolor
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Asked by UserWantsExit whenever the window is closed before completion and without an
        /// error.
        /// </summary>
        private const string AreYouSureWantExitStr = "Are you sure you want to quit Vitreo Installer?";
        private const string ExtractingStr = "Extracting...";
        private const string ExtractorFolderName = "Extractor";
        private const string NorroLorStr = "Vitreo installer";
        private const string InstallingStr = "Installing...";
        private const string ErrorStr = "Error";
        /// <summary>
        /// Shown when the target text can't be turned into a DirectoryInfo.
        /// </summary>
        private const string InstallPathIncorrectStr = "Installation path contains restricted characters, please remove it to continue.";
        private const string CantDownloadFileStr = "Can't download the file!";
        private const string ErrorsHappensStr = "Some error happened during extracting installation files. Installation progress interrupted.";
        private const string CriticalErrorStr = "Critical error!";
        /// <summary>
        /// Splits the progress bar into thirds: downloading fills 0 to 66 and extracting fills 66
        /// to 99. The copier's completion then sets 100.
        /// </summary>
        private const int ProgressModifier = 3;
        private const string TempFolderName = "gcfda_installer";
        private const string TempName = "downloaded.zip";
        private const string AgreementsLinkUrl = "https://www.vitreo-docs.example/eterms/glass-container-forming-defects-app/license-agreement";
        private const string WPFVersionDescription = "This version is without animations and can be used on computers with low performance.";
        private const string UnityVersionDescription = "This version is with animations and can only be used on computers with hight performance.";
        private const string WPFVersionReadMoreLink = "https://www.vitreo-docs.example/estore/glass-container-forming-defects-app/plans/pdf/WELLAVEL-Glass-Container-Forming-Defects-App-About-the-App-v0.1-2017.pdf";
        private const string UnityVersionReadMoreLink = "https://www.vitreo-docs.example/estore/glass-container-forming-defects-app/plans/pdf/WELLAVEL-Glass-Container-Forming-Defects-App-About-the-App-v0.1-2017.pdf";

        /// <summary>
        /// %TEMP%\gcfda_installer. It is created on Load and deleted as a whole by DeleteTempFiles,
        /// together with the zip and the Extractor folder.
        /// </summary>
        private readonly string _tempPath;
        /// <summary>
        /// Extraction target inside the temp folder. The copier reads from here, and the VC_redist
        /// installers are run from here.
        /// </summary>
        private readonly string _tempExtrator;
        /// <summary>
        /// Path of the downloaded zip, which the extractor opens for reading.
        /// </summary>
        private readonly string _tempFullPath;
        private readonly Downloader _downloader = new Downloader();
        private readonly InstallationSettingsAccessor _settingsAccessor = new InstallationSettingsAccessor();

        /// <summary>
        /// Set only by SwitchToStep. CloseApp and FormClosing both branch on it.
        /// </summary>
        private InstallerStep _currentState;
        /// <summary>
        /// Handle returned by the downloader. It is disposed and cleared only in DisposeWorkers;
        /// until then its being non-null counts as work in progress for ClosingCancelled.
        /// </summary>
        private IDisposable _downloadProcess;
        private BackgroundWorker _extractor;
        private BackgroundWorker _copier;
        /// <summary>
        /// Set before an error-driven Close so FormClosing skips the confirmation prompt.
        /// </summary>
        private bool _quitDueError;
        /// <summary>
        /// Target folder without a trailing separator. It is set when Start is pressed and used by
        /// the copier and by the Finish page's folder opening.
        /// </summary>
        private string _targetFolder;
        /// <summary>
        /// Actual path of the last top-level subfolder copied. SetRegestryEntries searches below it
        /// for the executables.
        /// </summary>
        private string _targetFolderPath;
        
        /// <summary>
        /// File names searched for after copying; the first match of each is stored through the
        /// settings accessor.
        /// </summary>
        private const string GCFDExecFileName = "GC Forming Defects App.exe";
        private const string GCFDAMExecFileName = "GC Forming Defects Animation Module.exe";

        public MainWindow()
        {
            InitializeComponent();

            // SelectAppPanel is nested inside Step1StartPanel by the designer. Reparenting it to
            // the form lets SwitchToStep show or hide it independently of the start panel.
            Step1StartPanel.Parent = this;
            Step2Install.Parent = this;
            Step3FinishPanel.Parent = this;
            SelectAppPanel.Parent = this;

            // Setting the index raises SelectedIndexChanged, so AppVersionChanged already applies
            // the WPF mode before the explicit call below.
            AppVersionComboBox.SelectedIndex = 0;
            SetWpfVersionInstallerMode();

            _tempPath = Path.Combine(Path.GetTempPath(), TempFolderName);
            _tempExtrator = Path.Combine(_tempPath, ExtractorFolderName);
            _tempFullPath = Path.Combine(_tempPath, TempName);

            // Defaults the target to the folder holding a previously installed executable, or to a
            // folder from FileHelper when no earlier installation is recorded.
            string installPath = _settingsAccessor.HavePreviousGCFDInstallation
                ? Path.GetDirectoryName(_settingsAccessor.PreviousGCFDInstallationPath)
                : FileHelper.GetValidProgramFilesFolder();
            TextTargetPath.Text = installPath;

            // The extractor supports cancellation and reports progress, which drives the last
            // third of the progress bar.
            _extractor = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };
            _extractor.ProgressChanged += Extractor_ProgressChanged;
            _extractor.RunWorkerCompleted += Extractor_RunWorkerCompleted;
            _extractor.DoWork += Extractor_DoWork;

            // The copier reports no progress; the bar stays at the extractor's value until the
            // copy completes and it is set to 100.
            _copier = new BackgroundWorker
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = true
            };
            _copier.RunWorkerCompleted += Copier_RunWorkerCompleted;
            _copier.DoWork += Copier_DoWork;

            // Adds the handler to the process-wide ServicePointManager, so it applies to every
            // HTTPS connection this process makes through that stack.
            ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidationCallback;
        }

        private static bool RemoteCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when chain, name and availability checks all
            // report no errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #region Buttons

        private void ActivateDownload()
        {
            // Starts an asynchronous download to the temp zip path. On Retry this is called again
            // and the new handle replaces the stored one.
            _downloadProcess = _downloader.Download(Agent_DownloadProgressChanged, Agent_DownloadFileCompleted, _tempFullPath);
        }

        private void Agent_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download ends here without any message or step change.
            if (e.Cancelled)
            {
                return;
            }

            if (e.Error != null)
            {
                ShowDownloadError();
                return;
            }

            // Only a download that is neither cancelled nor failed reaches extraction.
            BeginExtracting();
        }

        private void Agent_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Maps download percent into the first two thirds of the bar; for example 50% gives
            // (int)(50 * 2 / 3) = 33 and 100% gives 66.
            ProgressBar.Value = (int)(e.ProgressPercentage * 2d / ProgressModifier);
        }

        private void AgreementsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(AgreementsLinkUrl);
        }

        /// <summary>
        /// Index 0 is the WPF entry and index 1 the Unity entry, in the designer's item order.
        /// </summary>
        private void AppVersionChanged(object sender, EventArgs e)
        {
            switch (AppVersionComboBox.SelectedIndex)
            {
                case 0:
                    SetWpfVersionInstallerMode();
                    break;
                case 1:
                    SetUnityVersionInstallMode();
                    break;
                default:
                    Console.WriteLine();
                    break;
            }
        }

        private void BackToStartButtonClick(object sender, EventArgs e)
        {
            SwitchToStep(InstallerStep.Start);
        }

        /// <summary>
        /// Goes straight into downloading with whichever mode the combo box last set, without the
        /// target-path checks done by ButtonStart_Click.
        /// </summary>
        private void BeginDownloadButtonClick(object sender, EventArgs e)
        {
            SwitchToStep(InstallerStep.Downloading);
            ActivateDownload();
        }

        private void BeginExtracting()
        {
            LabelSatus.Text = ExtractingStr;
            _extractor.RunWorkerAsync();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonCancelDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts the dialog at an existing path derived from the current text, and appends a fixed
        /// "WELLAVEL Glass App" subfolder to whatever folder is chosen.
        /// </summary>
        private void ButtonOpenFileDialog_Click(object sender, EventArgs e)
        {
            var d = new FolderBrowserDialog
            {
                SelectedPath = FileHelper.GetExistsPath(TextTargetPath.Text),
                ShowNewFolderButton = true
            };
            var result = d.ShowDialog();
            // Any other result, such as Cancel, leaves the current target text unchanged.
            if (result != DialogResult.OK && result != DialogResult.Yes)
            {
                return;
            }
            TextTargetPath.Text = Path.Combine(d.SelectedPath, "WELLAVEL Glass App");
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Used only as a validity check: the DirectoryInfo constructor throws for path
                // text it can't accept, for example text with invalid characters, and nothing is
                // created on disk.
                new DirectoryInfo(TextTargetPath.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(InstallPathIncorrectStr, ErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _targetFolder = TextTargetPath.Text;
            // Drops one trailing separator, so "C:\Apps\Glass\" becomes "C:\Apps\Glass".
            if (_targetFolder.EndsWith("/") || _targetFolder.EndsWith("\\"))
            {
                _targetFolder = _targetFolder.Remove(_targetFolder.Length - 1);
            }
            // The mode set here is the WPF one, whatever the combo box currently shows.
            _downloader.SetInstallerMode(InstallerMode.InstallingWPFVersion);
            SwitchToStep(InstallerStep.Downloading);
            ActivateDownload();
        }
        #endregion Buttons

        #region CloseMethods

        private void CloseApp()
        {
            // Called from FormClosing once the close is accepted. In Start and SelectApp the temp
            // folder created on Load is left in place, and any other step value throws.
            switch (_currentState)
            {
                case InstallerStep.Downloading:
                    DisposeWorkers();
                    DeleteTempFiles();
                    break;
                case InstallerStep.Complete:
                    ShowInstallationFolderIfNeed();
                    DeleteTempFiles();
                    break;
                case InstallerStep.SelectApp:
                case InstallerStep.Start:
                    break;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Runs only on the Complete path of CloseApp. It opens the target folder through the shell
        /// when the box is ticked, which it is by default.
        /// </summary>
        private void ShowInstallationFolderIfNeed()
        {
            if (!OpenInstallationFolderCheckBox.Checked)
            {
                return;
            }
            Process.Start(_targetFolder);
        }

        /// <summary>
        /// Disposes the download handle, then requests cancellation of whichever workers are still
        /// busy. Both worker fields end up null either way, so nothing can start them after the
        /// window begins closing.
        /// </summary>
        private void DisposeWorkers()
        {
            _downloadProcess?.Dispose();
            _downloadProcess = null;
            if (_extractor.IsBusy)
            {
                _extractor.CancelAsync();
                _extractor.Dispose();
            }
            _extractor = null;
            if (_copier.IsBusy)
            {
                _copier.CancelAsync();
                _copier.Dispose();
            }
            _copier = null;
        }

        #endregion CloseMethods

        #region Copier

        private void Copier_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked before the work starts and before each folder and file, so a
            // cancel takes effect at the next item rather than in the middle of a copy.
            if (_copier.CancellationPending)
            {
                return;
            }
            // copy files
            var targetFolderInfo = new DirectoryInfo(_targetFolder);
            // Creates the target folder when it is missing, so the copies below have a place to
            // go.
            if (!targetFolderInfo.Exists)
            {
                targetFolderInfo.Create();
            }
            var sourceFolder = new DirectoryInfo(_tempExtrator);

            var subFolders = sourceFolder.GetDirectories();
            var files = sourceFolder.GetFiles();
            // Each top-level folder of the extracted tree is copied to a folder of the same name
            // directly under the target.
            foreach (DirectoryInfo folder in subFolders)
            {
                if (_copier.CancellationPending)
                {
                    return;
                }
                _targetFolderPath = FileHelper.GetDirActualPath(Path.Combine(_targetFolder, folder.Name));
                FileHelper.CopyDirectory(folder.FullName, Path.Combine(_targetFolder, folder.Name));
            }

            foreach (FileInfo file in files)
            {
                if (_copier.CancellationPending)
                {
                    return;
                }
                // Redistributable installers stay in the temp folder. They are run from there
                // below and are not copied into the target.
                if (file.Name.StartsWith("VC_redist", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Loose files go into a folder named like the target itself. For example, target
                // "C:\Apps\WELLAVEL Glass App" puts "a.dll" at "C:\Apps\WELLAVEL Glass App\WELLAVEL
                // Glass App\a.dll".
                var destPath = Path.Combine(Path.Combine(_targetFolder, targetFolderInfo.Name), file.Name);
                FileHelper.CreateFolder(Path.GetDirectoryName(destPath), false);

                // File.Copy without an overwrite flag throws when the destination exists, so an
                // existing file gets another path from FileHelper.GetFileFreeName.
                if (File.Exists(destPath))
                {
                    destPath = FileHelper.GetFileFreeName(Path.Combine(Path.Combine(_targetFolder, targetFolderInfo.Name), file.Name));
                }
                File.Copy(file.FullName, destPath);
            }

            FileHelper.ChangeFolderAccessMode(targetFolderInfo);

            // Both installers run quietly without restarting and block this worker thread until
            // they exit. The x64 one runs only when FileHelper detected a 64-bit OS.
            RunVCx86Installer();

            if (FileHelper.WasDetected64BitOs)
            {
                RunVCx64Installer();
            }
        }

        /// <summary>
        /// Returns without doing anything when the zip contained no x64 redistributable.
        /// </summary>
        private void RunVCx64Installer()
        {
            var path = Path.Combine(_tempExtrator, "VC_redist.x64.exe");
            if (!File.Exists(path))
            {
                return;
            }
            var startInfo = new ProcessStartInfo(path, "/install /quiet /norestart")
            {
                UseShellExecute = false
            };
            // Process.Start can return null, and the null-conditional then skips waiting.
            Process.Start(startInfo)?.WaitForExit();
        }

        /// <summary>
        /// Same flow as the x64 installer, but this one runs whenever its file is present, whatever
        /// the OS bitness.
        /// </summary>
        private void RunVCx86Installer()
        {
            var path = Path.Combine(_tempExtrator, "VC_redist.x86.exe");
            if (!File.Exists(path))
            {
                return;
            }
            var startInfo = new ProcessStartInfo(path, "/install /quiet /norestart")
            {
                UseShellExecute = false
            };
            Process.Start(startInfo)?.WaitForExit();
        }

        private void Copier_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A copy that threw installs nothing more: no registry entries and no Finish page.
            if (e.Error != null)
            {
                MessageBox.Show(ErrorsHappensStr, CriticalErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _quitDueError = true;
                Close();
                return;
            }
            // This runs on success only: the bar is filled, the executable paths are stored, and
            // the Finish page appears. Reaching Complete also lets the window close without a
            // prompt.
            ProgressBar.Value = 100;
            SetRegestryEntries();
            SwitchToStep(InstallerStep.Complete);
        }

        private void SetRegestryEntries()
        {
            // Searches recursively below the recorded folder and keeps the first match. For
            // example, if two copies of the app executable exist, the one GetFiles lists first is
            // stored.
            var foundedExecFiles = Directory.GetFiles(_targetFolderPath, GCFDExecFileName, SearchOption.AllDirectories);
            var executableGYBAppFilePath = foundedExecFiles.Length > 0
                    ? foundedExecFiles[0]
                    : null;

            var foundedExecAMFiles = Directory.GetFiles(_targetFolderPath, GCFDAMExecFileName, SearchOption.AllDirectories);
            var executableAMFilePath = foundedExecAMFiles.Length > 0
                    ? foundedExecAMFiles[0]
                    : null;

            // A missing executable leaves its stored path untouched instead of clearing it.
            if (executableGYBAppFilePath != null)
            {
                _settingsAccessor.SetGCFDInstallationPath(executableGYBAppFilePath);
            }
            if (executableAMFilePath != null)
            {
                _settingsAccessor.SetGCFDAMInstallationPath(executableAMFilePath);
            }
        }
        #endregion Copier

        #region Extractor
        /// <summary>
        /// Removes the whole temp tree, including the zip and the extracted files. Any exception
        /// from the delete is swallowed, so a locked file never stops the window from closing.
        /// </summary>
        private void DeleteTempFiles()
        {
            GC.Collect();
            try
            {
                if (Directory.Exists(_tempPath))
                {
                    Directory.Delete(_tempPath, true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Extractor_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_extractor.CancellationPending)
            {
                return;
            }

            // Reads the zip's central directory and extracts entries one by one into the Extractor
            // folder.
            using (var zip = ZipStorer.Open(_tempFullPath, FileAccess.Read))
            {
                var dir = zip.ReadCentralDir();
                var dirCount = dir.Count;
                var currentFile = 0;

                foreach (var entry in dir)
                {
                    if (_extractor.CancellationPending)
                    {
                        return;
                    }
                    // Entries with no file name part, such as folder entries ending in a
                    // separator, are skipped and not counted as extracted.
                    if (!string.IsNullOrEmpty(Path.GetFileName(entry.FilenameInZip)))
                    {
                        var entryPath = Path.Combine(_tempExtrator, entry.FilenameInZip);
                        // Rejects any entry whose resolved path leaves the Extractor folder, for
                        // example a name containing "..\". The exception reaches the completion
                        // handler as e.Error.
                        if (!IsInsideFolder(_tempExtrator, entryPath))
                        {
                            throw new Exception("Unexpected error!");
                        }
                        if (!zip.ExtractFile(entry, entryPath))
                        {
                            throw new Exception("Unexpected error!");
                        }
                        currentFile++;
                        // Percent counts extracted files against all central-directory entries.
                        // For example, 3 files and 1 folder entry end at 3 / 4 * 100 = 75.
                        var percent = (float)currentFile / dirCount * 100;
                        _extractor.ReportProgress((int)percent);
                    }
                }
            }
        }

        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // Ensures the base path ends in exactly one separator, so a sibling folder such as
            // "Extractor2" can't pass the prefix test for "Extractor".
            var basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void Extractor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Puts extraction into the last third of the bar; for example 75% gives 66 + 25 = 91
            // and 100% gives 66 + 33 = 99.
            ProgressBar.Value = (66 + (int)(e.ProgressPercentage * 1d / ProgressModifier));
        }

        private void Extractor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork returns on cancellation without setting e.Cancel, so this branch runs only if
            // the Cancelled flag is set elsewhere.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                MessageBox.Show(ErrorsHappensStr, CriticalErrorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Marking the close as error-driven skips the exit prompt. CloseApp, still in
                // Downloading, then deletes the temp folder without opening the installation folder.
                _quitDueError = true;
                Close();
            }
            else
            {
                // Copying starts only after extraction finished without an exception.
                InitiateCopyProcess();
            }
        }

        private void InitiateCopyProcess()
        {
            LabelSatus.Text = InstallingStr;
            _copier.RunWorkerAsync();
        }
        #endregion Extractor

        private void LicenseAcceptedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The Start button is usable exactly while the license box is ticked, and
            // TextTargetPath_KeyDown relies on this.
            ButtonStart.Enabled = LicenseAcceptedCheckBox.Checked;
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without a prompt happens only after completion, after choosing Abort on a
            // download error or after an extraction error. Otherwise the user must confirm.
            if (_currentState == InstallerStep.Complete || _quitDueError || UserWantsExit())
            {
                CloseApp();
            }
            else
            {
                e.Cancel = true;
                ClosingCancelled();
            }
        }

        /// <summary>
        /// Runs after the user declines to quit. While a download handle exists or a worker is busy
        /// the page stays as it is; otherwise Start stays on Start and any other step switches to
        /// SelectApp.
        /// </summary>
        private void ClosingCancelled()
        {
            // The download handle stays set once a download has been started, so from then on this
            // check always returns early.
            if (_downloadProcess != null || (_extractor != null && _extractor.IsBusy) || (_copier != null && _copier.IsBusy))
            {
                return;
            }
            InstallerStep prevState = _currentState == InstallerStep.Start ? InstallerStep.Start : InstallerStep.SelectApp;
            SwitchToStep(prevState);
        }

        private static bool UserWantsExit()
        {
            // The default button is No, so pressing Enter on the prompt keeps the installer open.
            var result = MessageBox.Show(AreYouSureWantExitStr, NorroLorStr, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            return result == DialogResult.Yes;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Creates the temp folder before the first page appears, so later downloads and
            // extraction have a folder to write into.
            FileHelper.CreateFolder(_tempPath, true);
            SwitchToStep(InstallerStep.Start);
        }

        private void SetUnityVersionInstallMode()
        {
            _downloader.SetInstallerMode(InstallerMode.InstallingUnityVersion);
            DescriptionLinkLabel.Text = UnityVersionDescription;
            // A zero-length link area placed at the end of the text, so no part of the description
            // is shown as a link.
            DescriptionLinkLabel.LinkArea = new LinkArea(UnityVersionDescription.Length, 0);
        }

        private void SetWpfVersionInstallerMode()
        {
            _downloader.SetInstallerMode(InstallerMode.InstallingWPFVersion);
            DescriptionLinkLabel.Text = WPFVersionDescription;
            // Same empty link area as in Unity mode, replacing the designer's link over part of
            // the text.
            DescriptionLinkLabel.LinkArea = new LinkArea(WPFVersionDescription.Length, 0);
        }

        private void ShowDownloadError()
        {
            // Abort closes without a prompt, Retry starts a fresh download, and Ignore or any
            // other result returns to the Start page.
            var result = MessageBox.Show(CantDownloadFileStr, ErrorStr, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            switch (result)
            {
                case DialogResult.Abort:
                    _quitDueError = true;
                    Close();
                    break;
                case DialogResult.Retry:
                    ActivateDownload();
                    break;
                default:
                    SwitchToStep(InstallerStep.Start);
                    break;
            }
        }

        private void SwitchToStep(InstallerStep step)
        {
            // Exactly one of the four panels is shown and enabled per step. SelectApp and
            // Downloading both show the progress panel.
            switch (step)
            {
                case InstallerStep.Start:
                    Step1StartPanel.Visible = true;
                    Step1StartPanel.Enabled = true;
                    Step2Install.Visible = false;
                    Step2Install.Enabled = false;
                    Step3FinishPanel.Visible = false;
                    Step3FinishPanel.Enabled = false;
                    SelectAppPanel.Visible = false;
                    SelectAppPanel.Enabled = false;
                    break;

                case InstallerStep.SelectApp:
                case InstallerStep.Downloading:
                    Step1StartPanel.Visible = false;
                    Step1StartPanel.Enabled = false;
                    Step2Install.Visible = true;
                    Step2Install.Enabled = true;
                    Step3FinishPanel.Visible = false;
                    Step3FinishPanel.Enabled = false;
                    SelectAppPanel.Visible = false;
                    SelectAppPanel.Enabled = false;
                    break;

                case InstallerStep.Complete:
                    Step1StartPanel.Visible = false;
                    Step1StartPanel.Enabled = false;
                    Step2Install.Visible = false;
                    Step2Install.Enabled = false;
                    Step3FinishPanel.Visible = true;
                    Step3FinishPanel.Enabled = true;
                    SelectAppPanel.Visible = false;
                    SelectAppPanel.Enabled = false;
                    break;

                default:
                    throw new ArgumentException();
            }
            // The state is recorded only after the panels change, and an unknown step throws
            // before reaching this line.
            _currentState = step;
        }

        private void TextTargetPath_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; other keys fall through to normal text editing.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            if (LicenseAcceptedCheckBox.Checked)
            {
                ButtonStart.PerformClick();
            }
            else
            {
                // Without license acceptance, Enter moves focus to the checkbox instead of
                // starting the install.
                LicenseAcceptedCheckBox.Focus();
            }
        }

        private void VersionDescriptionLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link opened follows the combo box selection, and any other index falls back to
            // the WPF link.
            switch (AppVersionComboBox.SelectedIndex)
            {
                case 0:
                    Process.Start(WPFVersionReadMoreLink);
                    break;
                case 1:
                    Process.Start(UnityVersionReadMoreLink);
                    break;
                default:
                    Process.Start(WPFVersionReadMoreLink);
                    break;
            }
        }
    }
}
