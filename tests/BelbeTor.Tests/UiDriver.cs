using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelbeTor.Tests
{
    /// <summary>
    /// Plays the user in tests: answers message boxes from a queue and keeps their texts, and runs
    /// actions on forms when they open (a modal dialog included) from a UI-thread timer.
    /// </summary>
    internal sealed class UiDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        private readonly Dictionary<Type, Action<Form>> _onOpen = new Dictionary<Type, Action<Form>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        private Exception _failure;

        public UiDriver()
        {
            XtraMessageBox.ShowHandler = (text, caption, buttons) =>
            {
                Messages.Add(text);
                return Answers.Count > 0 ? Answers.Dequeue() : (buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK);
            };
            _timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && _seen.Add(form) && _onOpen.TryGetValue(form.GetType(), out Action<Form> action))
                    {
                        try
                        {
                            action(form);
                        }
                        catch (Exception ex)
                        {
                            // Thrown on the UI timer, a failure would stop the run at Mono's error
                            // dialog: the form is closed and Dispose rethrows it in the test.
                            _failure = _failure ?? ex;
                            form.Close();
                        }
                    }
                }
            };
            _timer.Start();
        }

        /// <summary>Runs the action once on each form of type T when it shows.</summary>
        public void OnOpen<T>(Action<T> action) where T : Form
        {
            _onOpen[typeof(T)] = f => action((T)f);
        }

        /// <summary>
        /// Answers each file dialog that opens (Mono's own form, of an internal type) as a user would:
        /// types fileName into its name box and presses its Open/Save button.
        /// </summary>
        public void OnFileDialog(string fileName)
        {
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            Type formType = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            _onOpen[formType] = f =>
            {
                object dialog = formType.GetField("owner", Private).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = fileName;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
            };
        }

        public bool SawMessage(string part)
        {
            return Messages.Any(m => m.Contains(part));
        }

        public void Dispose()
        {
            _timer.Dispose();
            XtraMessageBox.ShowHandler = null;
            if (_failure != null) ExceptionDispatchInfo.Capture(_failure).Throw();
        }
    }
}
