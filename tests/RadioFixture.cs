/*
 * Starts the radio stand-in (stubs/radio.py), writes the program's saved settings beside it, and
 * runs one UpgradeSimplefrm on a UI thread of its own, as Program.Main does.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BmpDataReadTest;

namespace Tests
{
    /// <summary>
    /// Built once and handed to each test class that takes it as a fixture; tests share its form,
    /// radio process and files.
    /// </summary>
    public class RadioFixture : IDisposable
    {
        public readonly ProgramFolder Folder = new ProgramFolder();
        /// <summary>
        /// A random temp folder holding the firmware, the peers' scripts and the received folder;
        /// it is deleted recursively in Dispose.
        /// </summary>
        public readonly string Work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Firmware;
        public readonly string Port;
        /// <summary>
        /// Baud rate, firmware path and port as the form showed them just after it was shown.
        /// </summary>
        public readonly string[] Restored;
        public readonly UpgradeSimplefrm Form;
        private readonly Process m_Radio;
        private readonly StringBuilder m_RadioLog = new StringBuilder();
        private readonly string m_Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Lets Dispose remove the desktop folder only when this fixture created it.
        /// </summary>
        private readonly bool m_MadeDesktop;

        public RadioFixture()
        {
            // Must exist before the radio starts, because its path is passed as --firmware-dir.
            Directory.CreateDirectory(Path.Combine(Work, "received"));
            // The file dialogs open on the desktop folder, and warn where there is none.
            m_MadeDesktop = !Directory.Exists(m_Desktop);
            Directory.CreateDirectory(m_Desktop);
            Firmware = Path.Combine(Work, "fw.bin");
            var bytes = new byte[2500];
            // The fixed seed 7 gives the same 2500 firmware bytes on every run.
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(Firmware, bytes);

            string radio = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/radio.py"));
            m_Radio = Start("python3", "\"" + radio + "\" --chip-id 1a2b3c4d --client-id 2 --firmware-dir \"" + Path.Combine(Work, "received") + "\"");
            var first = new TaskCompletionSource<string>();
            // The handler runs on another thread, so the log is guarded by a lock; TrySetResult
            // keeps only the first line.
            m_Radio.OutputDataReceived += (s, e) => { lock (m_RadioLog) m_RadioLog.AppendLine(e.Data); first.TrySetResult(e.Data); };
            m_Radio.BeginOutputReadLine();
            // Blocks until the first line arrives and takes its third space-separated word without
            // a trailing comma: for a first line "a b /dev/pts/5, c" the port is "/dev/pts/5".
            Port = first.Task.Result.Split(' ')[2].TrimEnd(',');

            // Deleted so the start-up test can see the form create it again; it is also removed at
            // the end.
            Folder.Remove("read_id.txt");
            // These values are what the form is expected to restore into Restored.
            Folder.Place("config.ini", Encoding.UTF8.GetBytes("[Path]\nBauteRate=115200\nFilePath=" + Firmware + "\n[Port]\nCOM=" + Port + "\n"));

            var shown = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                var form = new UpgradeSimplefrm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            // WinForms needs a single-threaded apartment for its UI thread.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waits at most 30 seconds for the form to appear.
            shown.WaitOne(30000);
            // The form was created on the UI thread, so it is found by name among the open forms.
            Form = (UpgradeSimplefrm)Application.OpenForms["UpgradeSimplefrm"];
            Restored = Ui(() => new[] { Get<ComboBox>("cmbBaudrate").Text, Get<TextBox>("txtAppFile").Text, Get<ComboBox>("cmbComm").Text });
        }

        public string RadioLog
        {
            get { lock (m_RadioLog) return m_RadioLog.ToString(); }
        }

        public static Process Start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        /// <summary>
        /// Sends the radio stand-in a signal: STOP leaves it silent until CONT.
        /// </summary>
        public void Signal(string signal)
        {
            // Runs kill, for example "kill -STOP 1234", and waits so the signal has been sent
            // before returning.
            Start("kill", "-" + signal + " " + m_Radio.Id).WaitForExit();
        }

        public void Ui(Action action)
        {
            // Invoke runs the action on the form's thread and blocks until it finishes.
            Form.Invoke(action);
        }

        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(UpgradeSimplefrm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(string handler)
        {
            // Calls the private handler directly with a null sender and empty arguments, so no
            // control has to be clicked.
            typeof(UpgradeSimplefrm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        public int Count(string label)
        {
            return int.Parse(Get<Label>(label).Text);
        }

        public void Dispose()
        {
            // Closes the form before stopping the radio, and waits up to 5 seconds for the radio
            // to exit before its folder is deleted.
            Ui(Form.Close);
            Signal("TERM");
            m_Radio.WaitForExit(5000);
            Folder.Dispose();
            Directory.Delete(Work, true);
            if (m_MadeDesktop) Directory.Delete(m_Desktop);
        }
    }
}
