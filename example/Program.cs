/*
 * Builds one window with two tabs, the first holding a LightControl and the second a
 * LEDLightControl, and runs it as the main form.
 */
using System;
using System.Windows.Forms;
using Light;

namespace LightExample
{
    /// <summary>
    /// One window hosting the light module's controls.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Visual styles are enabled before any control is created so that every control
            // created here picks them up.
            Application.EnableVisualStyles();
            TabControl tabs = new TabControl() { Dock = DockStyle.Fill };
            tabs.TabPages.Add("Light");
            tabs.TabPages.Add("LED Life Time");
            tabs.TabPages[0].Controls.Add(new LightControl());
            tabs.TabPages[1].Controls.Add(new LEDLightControl());
            Form form = new Form() { Text = "Light", Width = 880, Height = 680 };
            form.Controls.Add(tabs);
            Application.Run(form);
        }
    }
}
