/*
 * Runs an action that opens a modal window and closes that window from a timer on the same thread,
 * handing the window to a check first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Dialogs
    {
        public static void CloseNext(Action action, Action<Form> check, params Form[] ignore)
        {
            Form seen = null;
            Exception failure = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !ignore.Contains(f));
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
    }
}
