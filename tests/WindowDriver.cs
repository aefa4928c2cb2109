using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace norrolor.Tests
{
    /// <summary>
    /// Drives MainWindow as a user would: controls by name, messages pumped until a condition
    /// holds, message boxes and dialogs answered.
    /// </summary>
    internal static class WindowDriver
    {
        public static readonly string TempPath = Path.Combine(Path.GetTempPath(), "gcfda_installer");

        public static T Find<T>(Form window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true).Single();
        }

        public static void PumpUntil(Func<bool> done)
        {
            var deadline = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Writes a zip archive whose entries hold their own names, and gives its address.
        /// </summary>
        public static string MakeArchive(string path, params string[] entryNames)
        {
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var name in entryNames)
                {
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                    {
                        writer.Write(name);
                    }
                }
            }
            return new Uri(path).AbsoluteUri;
        }

        public static string NewFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>
    /// Answers each message box or dialog that opens with the next of the given buttons, and
    /// closes any box beyond them, so that none is left open; Seen holds each one's caption and
    /// text.
    /// </summary>
    internal sealed class Boxes : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Queue<string> _answers;
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Boxes(params string[] answers)
        {
            _answers = new Queue<string>(answers);
            _timer.Tick += Answer;
            _timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !(form is MainWindow) && form.Visible);
            if (box == null)
            {
                return;
            }
            var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box);
            Seen.Add($"{box.Text}: {text}");
            var answer = _answers.Count > 0 ? _answers.Dequeue() : null;
            var button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                box.Close();
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
