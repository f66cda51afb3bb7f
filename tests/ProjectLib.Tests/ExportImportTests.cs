/*
 * Runs the project exporters and importers end to end through their dialogs. Each modal form is
 * answered by a WinForms timer, so the calls run as a user would drive them. Every test gets its
 * own temp folder and a Sample whose First project gains an archived milestone and is made
 * current. Exports are checked for what they hold and what they leave out, and imports for what
 * they add to the sample's manager. Project files are written and read back through
 * FileProjectStore, and the lock each read takes is released straight away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Label = ProjectLib.Label;
using Task = ProjectLib.Task;
using Timer = System.Windows.Forms.Timer;

namespace ProjectLib.Tests
{
    /// <summary>
    /// The exporters and importers as File > Export and File > Import run them (behind the
    /// licence check): their save and open dialogs are answered as a user would.
    /// </summary>
    [Collection("WinForms")]
    public class ExportImportTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test instance, which Dispose removes with everything in it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ei-" + Guid.NewGuid().ToString("N"));
        private readonly Sample _s = new Sample();

        public ExportImportTests()
        {
            Directory.CreateDirectory(_dir);
            // An archived milestone dated a month back, with a task of its own. The report exports
            // must leave both out, while the full project export still keeps the milestone.
            Milestone old = _s.First.AddMilestone("Old", DateTime.Today.AddDays(-30));
            old.AddTask("Forgotten", _s.Owner);
            old.Archived = true;
            // The exporters work on the current project, so First is chosen. Second and its task
            // stay out of every export.
            _s.Manager.CurrentProject = _s.First;
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// While the returned timer runs, answers the modal forms one after another: steps are
        /// (form title, text typed into its focused box or null, button clicked) triples.
        /// A form that never comes is given up after 15 s, closing what is open.
        /// </summary>
        private static Timer answer(params string[] steps)
        {
            // step indexes the next triple. ticks counts only the ticks on which the expected form
            // was not found and is never reset, so the 150-tick limit (150 × 100 ms = 15 s) is
            // shared by the whole sequence.
            int step = 0, ticks = 0;
            Timer timer = new Timer { Interval = 100 };
            // The timer fires only while a message loop runs, and the dialogs' own modal loops
            // supply one during Export or Import. Disposing the timer at the end of a using block
            // stops it.
            timer.Tick += (sender, e) =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                // Forms are matched by their exact title. Once every triple has been used, form
                // stays null and each tick only counts toward the limit.
                Form form = step < steps.Length ? open.FirstOrDefault(f => f.Text == steps[step]) : null;
                if (form != null)
                {
                    // The text goes to whichever control has focus, such as the file name box of a
                    // save dialog.
                    if (steps[step + 1] != null) form.ActiveControl.Text = steps[step + 1];
                    // The button is found by its caption, so the third item of each triple must
                    // match the caption exactly.
                    form.Controls.OfType<Button>().First(b => b.Text == steps[step + 2]).PerformClick();
                    step += 3;
                }
                else if (++ticks > 150)
                {
                    // Closing every open form ends any modal loop still waiting, so a dialog that
                    // never appears fails the test instead of hanging it.
                    foreach (Form f in open) f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        private string file(string name)
        {
            return Path.Combine(_dir, name);
        }

        private static void save(ProjectManager manager, string path)
        {
            FileProjectStore store = new FileProjectStore();
            // Source names the file, and SaveProject writes the whole manager there.
            store.Source = path;
            store.SaveProject(manager);
        }

        private static ProjectManager load(string path)
        {
            Assert.True(File.Exists(path));                 // else LoadProject waits on a message box
            FileProjectStore store = new FileProjectStore();
            store.Source = path;
            // LoadProject takes the file's lock, so Unlock(false) follows at once. Otherwise a
            // later store saving to the same path would be refused while the lock file stands.
            ProjectManager manager = store.LoadProject();
            store.Unlock(false);
            return manager;
        }

        [Theory]
        [InlineData(typeof(CSVProjectExporter), "Export CSV File", "csv")]
        [InlineData(typeof(HTMLProjectExporter), "Export", "html")]
        [InlineData(typeof(RSSProjectExporter), "Export RSS 2.0", "xml")]
        [InlineData(typeof(TextProjectExporter), "Export Text File", "txt")]
        [InlineData(typeof(XMLProjectExporter), "Export XML File", "xml")]
        public void ExportWritesTheOpenMilestonesOfTheCurrentProjectToTheChosenFile(Type type, string title, string ext)
        {
            IProjectExporter exporter = (IProjectExporter)Activator.CreateInstance(type);
            exporter.ProjectManager = _s.Manager;
            string path = file("out." + ext);

            // Type the target path into the save dialog, then close the form titled "Show Report"
            // with its No button.
            using (answer(title, path, "Save", "Show Report", null, "No"))
                exporter.Export();

            string text = File.ReadAllText(path);
            // Both milestones of First and one task from each must appear. The archived Old
            // milestone, its task, and the other project with its task must not.
            foreach (string name in new[] { "First", "Design", "Build", "Sketch", "Code" })
                Assert.Contains(name, text);
            foreach (string name in new[] { "Old", "Forgotten", "Second", "Lonely" })
                Assert.DoesNotContain(name, text);

            switch (type.Name)
            {
                case "CSVProjectExporter":
                    string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.StartsWith("Project Name,Project Owner,Milestone,Group,\"Task Name\",Task Key", lines[0]);
                    // One header line plus one line for each open task, Sketch and Code.
                    Assert.Equal(3, lines.Length);
                    // Each field is quoted. The owner appears as the default user's display text,
                    // followed by the milestone's tag as Group and then the task key.
                    Assert.StartsWith("\"First\",\"Ann Smith (D)\",\"Design\",\"phase1\",\"Sketch\",\"PM-1\"", lines.Single(l => l.Contains("Sketch")));
                    Assert.Contains("\"Bob Jones\",", lines.Single(l => l.Contains("Code")));
                    break;
                case "HTMLProjectExporter":
                    assertTagsBalance(text);
                    break;
                case "TextProjectExporter":
                    Assert.Contains("Project: First", text);
                    Assert.Contains("Owner: Ann Smith (D)", text);
                    Assert.Contains("all of it", text);
                    Assert.Contains("Description: remember", text);
                    break;
                default:
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(text);
                    string items = type == typeof(RSSProjectExporter) ? "/rss/channel/item" : "//milestone";
                    // One element for each open milestone, Design and Build.
                    Assert.Equal(2, doc.SelectNodes(items).Count);
                    break;
            }
        }

        /// <summary>
        /// Every tag but the void meta closes, in order.
        /// </summary>
        private static void assertTagsBalance(string html)
        {
            // Each opening tag is pushed, and each closing tag must pop the same name. For
            // example, "<p><b>x</b></p>" pushes p and b, then pops b and p, leaving the stack
            // empty.
            Stack<string> open = new Stack<string>();
            // The pattern needs a word character after "<" or "</", so comments and a doctype are
            // never matched.
            foreach (Match m in Regex.Matches(html, @"<(/?)(\w+)[^>]*>"))
            {
                string tag = m.Groups[2].Value.ToLowerInvariant();
                // meta never gets a closing tag, so it is left out entirely.
                if (tag == "meta") continue;
                if (m.Groups[1].Value == "") open.Push(tag);
                else Assert.Equal(tag, open.Pop());
            }
            Assert.Empty(open);
        }

        [Theory]
        [InlineData(typeof(HTMLProjectExporter))]
        [InlineData(typeof(RSSProjectExporter))]
        [InlineData(typeof(XMLProjectExporter))]
        public void MarkupInNamesIsEscaped(Type type)
        {
            _s.First.ProjectName = "R&D <1>";
            _s.Design.Name = "Q&A";
            _s.Code.TaskName = "Fix <b> & \"a\"";
            _s.Code.Notes = "x < y";

            // With no target, Export returns the output as an object, which is cast here to the
            // text.
            string text = (string)((IProjectExporter)Activator.CreateInstance(type)).Export(_s.Manager, null, null);

            // A raw "<b>" would mean the task name reached the output unescaped.
            Assert.DoesNotContain("<b>", text);
            Assert.Contains("R&amp;D &lt;1&gt;", text);
            if (type == typeof(HTMLProjectExporter))
                assertTagsBalance(text);
            else
                new XmlDocument().LoadXml(text);
        }

        [Fact]
        public void QuotesInNamesKeepEachCsvFieldWhole()
        {
            _s.First.ProjectName = "The \"First\"";
            _s.Design.Name = "Design \"A\"";
            _s.Design.Tag = "phase \"1\"";
            _s.Owner.FirstName = "Ann \"Jo\"";

            string text = (string)new CSVProjectExporter().Export(_s.Manager, null, null);

            // The header is skipped. Each data line must then be exactly 13 quoted fields (twelve
            // followed by a comma, then the last) with no quote inside any field, so quotes in
            // names cannot split or join fields.
            foreach (string line in text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Skip(1))
                Assert.Matches("^(\"[^\"]*\",){12}\"[^\"]*\"$", line);
        }

        [Fact]
        public void AProjectExportThatCannotBeWrittenReachesTheCaller()
        {
            string missing = file(Path.Combine("no-such-folder", "out.pmd"));
            // The folder does not exist, so the write fails. ThrowsAny accepts any IOException
            // subtype, and the failure must reach this caller instead of being swallowed.
            Assert.ThrowsAny<IOException>(() => new ProjectExporter().Export(_s.Manager, new ProjectExportTarget { FileName = missing }, null));
        }

        [Fact]
        public void ProjectExportWritesAFileThatLoadsAgainWithTheProject()
        {
            string path = file("out.pmd");

            using (answer("Export Project File", path, "Save"))
                new ProjectExporter { ProjectManager = _s.Manager }.Export();

            ProjectManager loaded = load(path);
            // Projects is keyed by id, and the exported copy keeps First's id.
            Project copy = loaded.Projects[_s.First.Id];
            Assert.Single(loaded.Projects);
            Assert.Same(copy, loaded.CurrentProject);
            Assert.Equal("Ship it", copy.ProjectMission);
            // Design, Build and the archived Old: the project file keeps archived milestones that
            // the report exports drop.
            Assert.Equal(3, copy.Milestones.Count);
            Assert.Equal("Code", copy.Milestones[_s.Build.Id].TaskList[_s.Code.Id].TaskName);
            Assert.Single(copy.Notes);
        }

        [Fact]
        public void ProjectExporterWritesToTheTargetItIsGivenAndNothingWithoutAProject()
        {
            ProjectExporter exporter = new ProjectExporter();
            ProjectExportTarget target = new ProjectExportTarget { FileName = file("direct.pmd") };

            // Given a target directly, the exporter writes with no dialog.
            exporter.Export(_s.Manager, target, null);
            Assert.Equal("First", load(target.FileName).CurrentProject.ProjectName);

            _s.Manager.CurrentProject = null;
            target.FileName = file("none.pmd");
            // With no current project, the exporter returns without creating the file.
            exporter.Export(_s.Manager, target, null);
            Assert.False(File.Exists(target.FileName));
        }

        [Fact]
        public void MergeImportAddsNewProjectsUsersAndLabelsAndKeepsTheNewerEdit()
        {
            string path = file("other.pmd");
            save(_s.Manager, path);
            // Loading the saved file again gives an independent manager, which plays the part of
            // the copy edited elsewhere.
            ProjectManager other = load(path);            // the same file edited elsewhere
            Project first = other.Projects[_s.First.Id];
            first.Milestones[_s.Build.Id].TaskList[_s.Code.Id].TaskName = "Code there";
            // The pauses make each edit's modified time later than the one before, so the merge
            // can tell which side is newer.
            Thread.Sleep(20);
            _s.Code.TaskName = "Code here";                 // edited here later: kept
            Thread.Sleep(20);
            first.Milestones[_s.Design.Id].TaskList[_s.Sketch.Id].TaskName = "Sketch there";   // edited there later: taken
            Project third = other.AddProject("Third", other.AddUser("New", "Nina"));
            Label label = other.AddLabel("Imported");
            // A new store saves here, since the lock taken by load was already released.
            save(other, path);

            bool imported;
            using (answer("Import Project File", path, "Open"))
                imported = new ProjectImporter().Import(_s.Manager);

            Assert.True(imported);
            Assert.Equal(3, _s.Manager.Projects.Count);
            // New projects, their owners and new labels come across under their own ids.
            Assert.Equal("Third", _s.Manager.Projects[third.Id].ProjectName);
            Assert.True(_s.Manager.Users.ContainsKey(third.OwnerId));
            Assert.True(_s.Manager.Labels.ContainsKey(label.Id));
            Assert.Equal("Code here", _s.Code.TaskName);
            Assert.Equal("Sketch there", _s.Sketch.TaskName);
            Assert.Equal("Ann Smith (D)", _s.Manager.DefaultUser.ToString());
            // The importer leaves no lock file behind on the imported path.
            Assert.False(File.Exists(path + ".lck"));
        }

        [Fact]
        public void TemplateImportAddsCopiesWithNewIdsThatCanBeMovedAndDeleted()
        {
            string path = file("template.pmd");
            ProjectManager template = new ProjectManager();
            User user = template.AddUser("Lee", "Tom");
            Project plan = template.AddProject("Plan", user);
            Milestone start = plan.AddMilestone("Start", DateTime.Today);
            plan.AddMilestone("End", DateTime.Today.AddDays(7));
            Task kickoff = start.AddTask("Kick-off", user);
            // The private version field is set by reflection so the file looks like one that needs
            // updating.
            typeof(ProjectManager).GetField("_lastUpdateVersion", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(template, "0.0.0.1");             // an older program wrote it
            save(template, path);

            // Importing the same file twice must give two separate copies.
            for (int i = 0; i < 2; i++)
                using (answer("Import and Copy Project File", path, "Open"))
                    Assert.True(new ProjectCopyImporter().Import(_s.Manager));

            List<Project> copies = _s.Manager.GetProjectList().FindAll(p => p.ProjectName == "Plan");
            Assert.Equal(2, copies.Count);
            // The two copies have distinct ids, and neither reuses the template's.
            Assert.Equal(2, copies.Select(p => p.Id).Distinct().Count(id => id != plan.Id));
            // Only the sample's two users remain, so the template's user is not added by a copy
            // import.
            Assert.Equal(2, _s.Manager.Users.Count);
            Assert.False(File.Exists(path + ".lck"));
            Assert.False(load(path).NeedsUpdating());      // the file was brought up to date

            Project copy = copies[0];
            Milestone from = copy.GetMilestoneList(null).Single(m => m.Name == "Start");
            Milestone to = copy.GetMilestoneList(null).Single(m => m.Name == "End");
            Task task = from.GetTaskList(null).Single();
            // Milestones and tasks get new ids as well, not just the project.
            Assert.NotEqual(start.Id, from.Id);
            Assert.NotEqual(kickoff.Id, task.Id);
            task.MilestoneId = to.Id;                      // moved as the main window moves it
            to.AddTask(task);
            from.TaskList.Remove(task.Id);
            Assert.Empty(from.TaskList);
            to.DeleteTask(task);
            Assert.Empty(to.TaskList);
            copy.DeleteMilestone(from);
            Assert.Same(to, copy.Milestones.Values.Single());
            // Deleting from one copy leaves the other copy's two milestones in place.
            Assert.Equal(2, copies[1].Milestones.Count);
        }

        [Theory]
        [InlineData(typeof(ProjectImporter), "Import Project File")]
        [InlineData(typeof(ProjectCopyImporter), "Import and Copy Project File")]
        public void CancelImportsNothing(Type type, string title)
        {
            bool imported;
            // Cancel on the file dialog, with nothing typed.
            using (answer(title, null, "Cancel"))
                imported = ((IProjectImporter)Activator.CreateInstance(type)).Import(_s.Manager);

            Assert.False(imported);
            // The sample's two projects and two users are unchanged.
            Assert.Equal(2, _s.Manager.Projects.Count);
            Assert.Equal(2, _s.Manager.Users.Count);
        }
    }
}
