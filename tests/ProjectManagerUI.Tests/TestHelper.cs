using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;
using Xunit;
using Timer = System.Windows.Forms.Timer;

// one WinForms thread: the test classes here share Mono's message queue and the settings
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// Builds the main window as Program does, on a .pmd of its own in a temp folder, so no
    /// modal dialog waits: no "file does not exist" message and no save dialog. Reaches its
    /// private members and answers the modal dialogs its operations open.
    /// </summary>
    public static class TestHelper
    {
        /// <summary>
        /// A new projects.pmd in a new temp folder, saved as the program creates one: a default
        /// user and a "Default Project"; fill may add more before it is saved.
        /// </summary>
        public static string NewProjectFile(Action<ProjectManager> fill = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pmtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "projects.pmd");

            ProjectManager manager = new ProjectManager();
            User user = manager.AddUser("User", "Default");
            manager.DefaultUser = user;
            manager.CurrentProject = manager.AddProject("Default Project", user);
            if (fill != null)
                fill(manager);

            FileProjectStore store = new FileProjectStore();
            store.Source = file;
            store.SaveProject(manager);
            return file;
        }

        /// <summary>
        /// The main window opened (its Load run) on a new project file.
        /// </summary>
        public static ProjectMainForm CreateMainForm()
        {
            return CreateMainForm(NewProjectFile());
        }

        /// <summary>
        /// The main window opened (its Load run) on file, as if file were the command line's
        /// argument (the test host's own arguments are replaced).
        /// </summary>
        public static ProjectMainForm CreateMainForm(string file)
        {
            ProjectMainForm form = new ProjectMainForm();
            typeof(ProjectMainForm).GetField("_filename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The value of owner's private field.</summary>
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs owner's private method with args.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Runs owner's event handler as if owner had raised the event.</summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>Pumps messages until the condition holds or the time passes.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        /// <summary>
        /// Runs action while a timer answers each modal window it opens, so none is left waiting: the
        /// first T is handed to fill and then closed with result unless fill closed it; Mono's file
        /// dialog adds "file:" and its title to shown and is given path (Cancel when null); any other
        /// window adds format of its caption and text to shown and is closed with result, a message
        /// box by its button named result (or its first one). Returns the T seen, or null; a failure
        /// inside fill cancels the dialog and is rethrown.
        /// </summary>
        public static T Run<T>(Action action, Action<T> fill, DialogResult result, List<string> shown = null,
            string format = "{1}", string path = null) where T : Form
        {
            T seen = null;
            Exception failure = null;
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 20;
                timer.Tick += delegate
                {
                    answered.RemoveWhere(f => !f.Visible);   // a file dialog shown again is the same form
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!open.Modal || !open.Visible || !answered.Add(open))
                            continue;
                        List<Control> all = All(open).ToList();
                        List<Button> buttons = all.OfType<Button>().ToList();
                        // Mono's message box is a form holding its text in msgbox_text.
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text == null && open is T && seen == null && fill != null)
                        {
                            seen = (T)open;
                            try
                            {
                                fill(seen);
                                if (open.DialogResult == DialogResult.None)
                                    open.DialogResult = result;
                            }
                            catch (Exception e)
                            {
                                failure = e;
                                open.DialogResult = DialogResult.Cancel;
                            }
                        }
                        else if (text == null && buttons.Any(b => b.Text == "Save" || b.Text == "Open"))
                        {
                            if (shown != null)
                                shown.Add("file:" + open.Text);
                            if (path == null)
                                buttons.First(b => b.Text == "Cancel").PerformClick();
                            else
                            {
                                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                                buttons.First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                            }
                        }
                        else
                        {
                            if (shown != null)
                                shown.Add(string.Format(format, open.Text, text == null ? "" : text.GetValue(open)));
                            if (text == null)
                                open.DialogResult = result;
                            else
                                (buttons.FirstOrDefault(b => b.Text == result.ToString()) ?? buttons.First()).PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return seen;
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in All(k))
                    yield return x;
            }
        }
    }
}
