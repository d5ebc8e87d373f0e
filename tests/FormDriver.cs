/*
 * Drives the schedule form from xUnit tests. Run builds a real form on its own STA thread, hands a
 * FormDriver to the test body, then closes the form and rethrows any failure on the test's thread.
 * Get, Set and Call reach private instance members by name through reflection, and AnswerDialog
 * closes a modal dialog that an action opens.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using App.SerialMemory;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.SerialMemory.Tests
{
    /// <summary>
    /// Builds the form with its own constructor on a UI thread of its own, and reaches its private
    /// members by name.
    /// </summary>
    public class FormDriver
    {
        public readonly EventScheduleForm Form;

        FormDriver(EventScheduleForm form) { Form = form; }

        /// <summary>
        /// Calls the C library's symlink, which returns 0 on success and -1 on failure; tests use
        /// it to make a path that the form lists as a serial port.
        /// </summary>
        [DllImport("libc")]
        public static extern int symlink(string target, string link);

        public static string SettingsFile
        {
            // This is the file the form reads its port name from at start, beside the executable.
            get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Settings"); }
        }

        public static void Run(Action<FormDriver> body)
        {
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new EventScheduleForm())
                    {
                        form.Show();
                        Application.DoEvents();
                        body(new FormDriver(form));
                        form.Close();
                    }
                }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            // The form is created, used and closed on this one STA thread because Windows Forms
            // controls belong to the thread that made them; Join holds the test until the body
            // ends.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // ExceptionDispatchInfo rethrows with the original stack trace, so xUnit reports the
            // failing assertion itself.
            if (error != null) error.Throw();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(EventScheduleForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(EventScheduleForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
        }

        public void Call(string name, params object[] args)
        {
            typeof(EventScheduleForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public DataGridView Grid { get { return Get<DataGridView>("EventGrid"); } }

        public string Cell(int column, int row) { return Grid[column, row].Value.ToString(); }

        /// <summary>
        /// Runs action; a dialog it opens is answered with the given result. Returns the dialog's
        /// caption, or null when none opened.
        /// </summary>
        public string AnswerDialog(DialogResult answer, Action action)
        {
            string caption = null;
            // This timer ticks on the UI thread, so it fires only while the action pumps messages,
            // as a modal dialog's own loop does; setting DialogResult on a modal form closes it
            // and lets the action return.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != Form && open.Modal)
                    {
                        caption = open.Text;
                        open.DialogResult = answer;
                        timer.Stop();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return caption;
        }
    }
}
