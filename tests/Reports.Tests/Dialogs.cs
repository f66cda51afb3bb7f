using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Reports.Tests
{
    /// <summary>
    /// Answers the modal dialogs a report opens, from a timer that ticks inside their message loop:
    /// Mono's Save As dialog gets SavePath (or Cancel when null), a message box gets No or OK and
    /// its caption is kept in Shown, any other dialog goes to Other.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer _timer = new Timer();
        readonly HashSet<Form> _seen = new HashSet<Form>();
        public string SavePath;
        public Action<Form> Other = f => f.DialogResult = DialogResult.Cancel;
        public readonly List<string> Shown = new List<string>();

        public Dialogs()
        {
            _timer.Interval = 50;
            _timer.Tick += Tick;
            _timer.Start();
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in All(k))
                    yield return x;
            }
        }

        static void Click(Form f, string text)
        {
            All(f).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || !_seen.Add(f))
                    continue;
                Shown.Add(f.Text);
                if (f.GetType().Name == "DialogForm")
                {
                    if (SavePath == null)
                        Click(f, "Cancel");
                    else
                    {
                        All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = SavePath;
                        Click(f, "Save");
                    }
                }
                else if (f.GetType().Name == "MessageBoxForm")
                    Click(f, All(f).OfType<Button>().Any(b => b.Text == "No") ? "No" : "OK");
                else
                    Other(f);
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
