using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ProjectLib;
using Xunit;

// one WinForms thread: the test classes here share Mono's message queue and the settings
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// Builds the main window as Program does, on a .pmd of its own in a temp folder, so no
    /// modal dialog waits: no "file does not exist" message and no save dialog.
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
    }
}
