using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bralarex.Tests.Support
{
    /// <summary>A control shown on a form under Xvfb, its inner controls by name, and answers to its modal message boxes.</summary>
    public sealed class Finestra<T> : IDisposable where T : Control, new()
    {
        public readonly Form Form = new Form();
        public readonly T Ctl = new T();

        public Finestra(Action<T> primaDelLoad = null)
        {
            primaDelLoad?.Invoke(Ctl);
            Ctl.Dock = DockStyle.Fill;
            Form.Controls.Add(Ctl);
            Form.Show();
            Application.DoEvents();
        }

        public C Trova<C>(string nome) where C : Control => (C)Ctl.Controls.Find(nome, true).Single();

        /// <summary>Private field of the control (a menu item, or a component that is not a child control).</summary>
        public C Campo<C>(string nome) => (C)typeof(T).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ctl);

        /// <summary>Runs azione; the modal message box it opens is answered by clicking bottone from a timer. Returns the box's text.</summary>
        public static string RispondiA(Action azione, string bottone)
        {
            string testo = null;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                var b = box?.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == bottone);
                if (b == null) return;
                t.Stop();
                testo = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string; // Mono paints the text
                b.PerformClick();
            };
            t.Start();
            try { azione(); } finally { t.Stop(); t.Dispose(); }
            return testo;
        }

        public void Dispose() { Form.Close(); Form.Dispose(); }
    }
}
