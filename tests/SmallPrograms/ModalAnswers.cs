using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TexMiLAB.Tests.SmallPrograms
{
    /// <summary>
    /// Answers, on the test's UI thread, the modal windows a form opens while one of its handlers runs (Mono's WinForms):
    /// message boxes are read and closed, open/save file dialogs get the next queued path and are accepted, folder dialogs
    /// are accepted as they are, and any other modal window is read and closed. A file dialog with no path queued is cancelled.
    /// </summary>
    internal sealed class ModalAnswers : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// A WinForms timer ticks on this thread's message loop, which a modal dialog keeps
        /// pumping, so it can answer a dialog while the handler that opened it is still blocked in
        /// ShowDialog.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Queue<string> paths = new Queue<string>();

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Other modal windows shown: their title and the texts of their controls.</summary>
        public List<string> Windows { get; } = new List<string>();

        public ModalAnswers()
        {
            timer.Tick += Answer;
            timer.Start();
        }

        /// <summary>The file the next open or save dialog accepts.</summary>
        public void QueuePath(string path)
        {
            paths.Enqueue(path);
        }

        private void Answer(object sender, EventArgs e)
        {
            // Mono never fires again a timer whose Tick threw: what goes wrong here is reported as a message instead
            try { answer(); }
            catch (Exception ex) { Messages.Add(GetType().Name + ": " + ex.Message); }
        }

        private void answer()
        {
            // Copied first because Close removes forms from OpenForms while it is being
            // enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only modal windows are answered: the form under test and owned non-modal windows
                // stay open.
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }

                Type type = form.GetType();
                if (type.Name == "MessageBoxForm")
                {
                    Messages.Add((string)type.GetField("msgbox_text", Private).GetValue(form));
                    form.Close();
                }
                else if (type.Name == "DialogForm")
                {
                    object dialog = type.GetField("owner", Private).GetValue(form);
                    // Checked before Dequeue, which throws on an empty queue.
                    if (dialog is FileDialog && paths.Count == 0)
                    {
                        // Nothing queued: cancel rather than leave the test waiting.
                        ((Button)typeof(FileDialog).GetField("cancelButton", Private).GetValue(dialog)).PerformClick();
                    }
                    else if (dialog is FileDialog)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = paths.Dequeue();
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                    }
                    else
                    {
                        ((Button)dialog.GetType().GetField("okButton", Private).GetValue(dialog)).PerformClick();
                    }
                }
                else
                {
                    Windows.Add(form.Text + " | " + Texts(form));
                    form.Close();
                }
            }
        }

        private static string Texts(Control control)
        {
            // Depth first: each control's text followed by its children's, so nested panels still
            // yield their labels.
            return string.Join(" | ", control.Controls.Cast<Control>().Select(c => c.Text + " " + Texts(c)));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
