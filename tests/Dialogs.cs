/*
 * Runs an action that opens a modal window and closes that window from a timer on the same thread,
 * handing the window to a check first.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Dialogs
    {
        public static void CloseNext(Action action, Action<Form> check)
        {
            Form seen = null;
            Exception failure = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (null == dialog) return;
                    timer.Stop();
                    seen = dialog;
                    try { check(dialog); }
                    catch (Exception ex) { failure = ex; }
                    finally { dialog.Close(); }
                };
                timer.Start();
                action();
            }
            Assert.NotNull(seen);
            if (null != failure) throw failure;
        }

        /// <summary>
        /// The text of the message box that the action shows.
        /// </summary>
        public static string Message(Action action)
        {
            string text = null;
            CloseNext(action, box => text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            return text;
        }

        /// <summary>
        /// Answers the file dialog that the action opens with path.
        /// </summary>
        public static void ChooseFile(Action action, string path)
        {
            CloseNext(action, dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
        }
    }
}
