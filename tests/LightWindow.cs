using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Light.Tests
{
    /// <summary>
    /// One window with LightControl and LEDLightControl, as the example joins them, on its own UI thread.
    /// </summary>
    static class LightWindow
    {
        private static Form _form;

        /// <summary>
        /// Built once, on first use; every test shares this window, its controls and the
        /// singletons, which is why tests run one at a time.
        /// </summary>
        static LightWindow()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Form form = null;
            // WinForms controls need an STA thread with a running message loop for Invoke to reach
            // them.
            Thread thread = new Thread(() =>
            {
                form = new Form() { Width = 1500, Height = 700 };
                form.Controls.Add(new LightControl());
                form.Controls.Add(new LEDLightControl() { Left = 600 });
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            // A background thread does not keep the test process alive.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Invoke needs the form's handle, which exists once Shown has fired.
            shown.WaitOne();
            _form = form;
        }

        /// <summary>
        /// Runs the action on the UI thread.
        /// </summary>
        public static void Run(Action action)
        {
            _form.Invoke(action);
        }

        public static T Find<T>(string name) where T : Control
        {
            // The search goes through nested controls; with no match, [0] throws.
            return (T)_form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types a value into a grid cell and leaves it for the next cell, as a user does.
        /// </summary>
        public static void Type(DataGridView grid, int row, string column, string text, string nextColumn)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Moving the current cell ends the edit, which commits the text and raises
            // CellValidated and CellEndEdit.
            grid.CurrentCell = grid.Rows[row].Cells[nextColumn];
        }

        /// <summary>
        /// Raises a protected On... method of a control, as a click or a key does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
