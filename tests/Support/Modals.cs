/*
 * Polls the open forms every 20 ms on the UI thread. A Windows Forms timer keeps ticking while a
 * modal dialog runs its own message loop, so a test can click a button that blocks in ShowDialog
 * and still get an answer. Each visible modal form is handled once. Its runtime type name decides
 * how it is answered, and private fields are read by reflection. Answers are posted with
 * BeginInvoke so that they run after the tick, inside the modal's loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// Answers the modal windows that the program opens while a test drives it: message boxes are
    /// recorded and answered, file dialogs take the next queued path (or are cancelled), and the
    /// program's own dialogs go to OnForm (or are closed). No test waits on a click.
    /// </summary>
    public sealed class Modals : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Timer _timer = new Timer { Interval = 20 };
        /// <summary>
        /// Holds the forms already answered; without it a form still open at the next tick would be
        /// answered again and would take a second queued file.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public List<string> Messages { get; } = new List<string>();
        public Queue<string> Files { get; } = new Queue<string>();
        /// <summary>
        /// Decides the result of each message box from its text, and the default is OK.
        /// </summary>
        public Func<string, DialogResult> Answer { get; set; } = text => DialogResult.OK;
        public Action<Form> OnForm { get; set; }

        public Modals()
        {
            _timer.Tick += (s, e) => Serve();
            _timer.Start();
        }

        private void Serve()
        {
            // The list is copied because answering can close forms and change OpenForms while it
            // is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Add returns false for a form that has been seen before, so the check and the
                // record happen in one step.
                if (!form.Visible || !form.Modal || !_seen.Add(form)) continue;
                string type = form.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    string text = (string)form.GetType().GetField("msgbox_text", Any).GetValue(form);
                    Messages.Add(text);
                    DialogResult answer = Answer(text);
                    // Setting DialogResult on a modal form ends its ShowDialog call with that
                    // result.
                    form.BeginInvoke((Action)(() => form.DialogResult = answer));
                }
                else if (type == "DialogForm")
                {
                    object dialog = form.GetType().GetField("owner", Any).GetValue(form);
                    // The path is taken at the tick, so queued paths go to file dialogs in the
                    // order the dialogs appear. An empty queue gives null, which cancels the
                    // dialog.
                    string path = Files.Count > 0 ? Files.Dequeue() : null;
                    form.BeginInvoke((Action)(() => AnswerFileDialog(dialog, path)));
                }
                else
                {
                    // Any other modal is one of the program's own forms. With no OnForm set it is
                    // closed so that the test cannot block.
                    form.BeginInvoke((Action)(() =>
                    {
                        if (OnForm != null) OnForm(form);
                        else form.Close();
                    }));
                }
            }
        }

        private static void AnswerFileDialog(object dialog, string path)
        {
            // The fields are looked up on FileDialog itself, because GetField on a derived type
            // does not return private fields declared in a base class.
            Type type = typeof(FileDialog);
            if (path == null)
            {
                ((Button)type.GetField("cancelButton", Any).GetValue(dialog)).PerformClick();
                return;
            }
            ((ComboBox)type.GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            ((Button)type.GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
