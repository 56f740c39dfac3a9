using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Bralarex.Tests.Support
{
    /// <summary>
    /// Controls on a shown form; typed keys (WM_CHAR through the control's own WndProc); the stand-in
    /// programs' record (BRALAREX_STUB_LOG) in a temp file.
    /// </summary>
    public static class Schermo
    {
        public static Form Mostra(params Control[] controlli)
        {
            var f = new Form { Width = 700, Height = 400 };
            f.Controls.AddRange(controlli);
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static void Digita(Control c, string testo)
        {
            MethodInfo wndProc = c.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char ch in testo)
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) });
        }

        /// <summary>Raises a protected On... event method, as the user's action would.</summary>
        public static void Evento(object c, string metodo, EventArgs e)
        {
            Type t = c.GetType();
            MethodInfo m = null;
            while (m == null) { m = t.GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null); t = t.BaseType; }
            m.Invoke(c, new object[] { e });
        }

        public static string NuovoLog()
        {
            string log = Path.Combine(Path.GetTempPath(), "stub-" + Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("BRALAREX_STUB_LOG", log);
            return log;
        }

        /// <summary>Waits (up to 10 s) for the stand-in program to write its line.</summary>
        public static string LeggiLog(string log)
        {
            for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).EndsWith("\n")); i++)
                Thread.Sleep(100);
            string s = File.ReadAllText(log).Trim();
            File.Delete(log);
            return s;
        }
    }
}
