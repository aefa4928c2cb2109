/*
 * Runs the installer only after two ordered gates. The OS check comes first, then the framework
 * check. Each failing gate shows an error box and returns before any window opens. Only when both
 * pass does MainWindow run.
 */
using System;
using System.Windows.Forms;

namespace norrolor
{
    internal static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The OS check comes first, so on an unsupported OS the registry framework check is
            // never read.
            if (!OSPropertiesDetector.IsValidOsForInstallation)
            {
                MessageBox.Show(GetErrorInvalidOsMessage(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!OSPropertiesDetector.IsMinFrameworkVersionInstalled)
            {
                MessageBox.Show(GetErrorInvalidNetFrameworkMessage(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new MainWindow());
        }

        private static string GetErrorInvalidNetFrameworkMessage()
        {
            return string.Format("Invalid Net Framework version installed!\nPlease download and install {0}",
                OSPropertiesDetector.MinFrameWorkVersion);
        }
        private static string GetErrorInvalidOsMessage()
        {
            return string.Format("Invalid Operating System.\nCurrent: \"{0}\", but required \"{1}\".",
                OSPropertiesDetector.OsName, GetMinOsName());
        }
        private static string GetMinOsName()
        {
            // Names the minimum by whether the OS is NT 6.0, so Vista users see the Vista
            // requirement.
            return OSPropertiesDetector.IsVista ? "Windows Vista Service Pack 2" : "Windows 7 Service Pack 1";
        }
    }
}
