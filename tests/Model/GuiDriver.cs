using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VelroVel.Tests.Model004
{
    /// <summary>
    /// Answers the WinForms windows a job opens (confirms a picker, closes a message box), on an X display:
    /// the one of the environment, else a private Xvfb started here.
    /// </summary>
    static class GuiDriver
    {
        static Process _xvfb;

        public static T Run<T>(Func<T> job)
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                _xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { _xvfb.Kill(); } catch { } };
                Environment.SetEnvironmentVariable("DISPLAY", ":" + _xvfb.StandardOutput.ReadLine().Trim());
            }
            var done = false;
            var answerer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    try
                    {
                        var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible);
                        if (f != null && f.IsHandleCreated)
                            f.Invoke((Action)(() => { if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close(); }));
                    }
                    catch (Exception) { } // the window closed meanwhile
                    Thread.Sleep(200);
                }
            }) { IsBackground = true };
            answerer.Start();
            try { return job(); }
            finally { Volatile.Write(ref done, true); }
        }
    }
}
