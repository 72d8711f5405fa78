using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MasterControlPanel_v2._0.Properties;
using Xunit;

// The forms share one display and the clocks live for the whole run: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MasterControlPanel_v2._0.Tests
{
    /// <summary>
    /// Drives the program's own form as a user would, pumping its messages on the test's thread.
    /// </summary>
    static class Ui {
        /// <summary>
        /// Starts the program with the given saved settings and shows its window.
        /// </summary>
        internal static frmMasterControlPanel Start(string lastComport = "Not Set", int clockType = 0, bool updateClock = false) {
            Settings.Default.LastComport = lastComport;
            Settings.Default.ClockType = clockType;
            Settings.Default.UpdateClock = updateClock;
            Settings.Default.Save();
            return Restart(null);
        }

        /// <summary>
        /// Ends the running program, if any, and starts it again with what it saved.
        /// </summary>
        internal static frmMasterControlPanel Restart(frmMasterControlPanel running) {
            if (running != null) Stop(running);
            Settings.Default.Reload();
            frmMasterControlPanel form = new frmMasterControlPanel();
            // WinForms' own check, as under a debugger: a control touched off the UI thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            form.Show();
            Pump(100);
            return form;
        }

        /// <summary>
        /// Ends the program as its process would end: the window goes and the port closes.
        /// </summary>
        internal static void Stop(frmMasterControlPanel form) {
            object port = typeof(frmMasterControlPanel).GetField("serPort", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            port.GetType().GetMethod("Close").Invoke(port, null);
            form.Dispose();
        }

        /// <summary>
        /// Chooses a port in the combo; the search and connect run before this returns.
        /// </summary>
        internal static void Choose(frmMasterControlPanel form, string port) {
            form.cmbSerialPorts.SelectedItem = port;
            Pump(200);
        }

        internal static bool Connected(frmMasterControlPanel form) {
            return form.lblStatus.Text.StartsWith("Connected to");
        }

        /// <summary>
        /// The time a label shows, as the form writes it: MM-DD-YYYY  HH:mm:ss.
        /// </summary>
        internal static DateTime TimeIn(Label label) {
            return DateTime.ParseExact(label.Text, "MM-dd-yyyy  HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static void Select(ComboBox combo, string text) {
            combo.SelectedItem = combo.Items.Cast<object>().First(item => item.ToString() == text);
        }

        internal static bool PumpUntil(Func<bool> done, int ms = 15000) {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        internal static void Pump(int ms) {
            PumpUntil(() => false, ms);
        }

        /// <summary>
        /// Runs act on the first shown form that fits which, from the modal loop that shows it.
        /// </summary>
        internal static void WhenShown(Func<Form, bool> which, Action<Form> act) {
            EventHandler idle = null;
            idle = delegate {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                if (shown == null) return;
                Application.Idle -= idle;
                act(shown);
            };
            Application.Idle += idle;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);

        /// <summary>
        /// What the process writes on standard error while act runs, native code included.
        /// </summary>
        internal static string Stderr(Action act) {
            string path = Path.GetTempFileName();
            int saved = dup(2);
            int file = open(path, 1, 0);
            dup2(file, 2);
            close(file);
            try {
                act();
            } finally {
                dup2(saved, 2);
                close(saved);
            }
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }
    }
}
