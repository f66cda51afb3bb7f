/*
 * Builds a Sample project file in memory and checks the model against it. The checks cover saving
 * and loading through FileProjectStore with its lock file and read-only handling, bringing older
 * data up to date, and merging managers. They also cover clocking time, costing, labels, tag
 * lists, report grouping, the clipboard text, rating text and the comparers. Store tests work in
 * their own temp folder and release every lock they took before deleting it. Timing checks rely on
 * short sleeps so that modified and clocked times differ measurably.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;
using ProjectQueries;
using Xunit;
using Label = ProjectLib.Label;
using Task = ProjectLib.Task;

namespace ProjectLib.Tests
{
    /// <summary>
    /// A small project file: two users, two labels, two projects with milestones, tasks and notes.
    /// </summary>
    public class Sample
    {
        /// <summary>
        /// The fields are public so tests can reach each object, and its id, directly after a save,
        /// load or merge.
        /// </summary>
        public ProjectManager Manager = new ProjectManager();
        public User Owner, Helper;
        public Label Urgent, Later;
        public Project First, Second;
        public Milestone Design, Build;
        public Task Sketch, Code;
        public Note Memo;

        public Sample()
        {
            Owner = Manager.AddUser("Smith", "Ann");
            Owner.Cost = 40m;
            Helper = Manager.AddUser("Jones", "Bob");
            // Ann becomes the default user, whose display text later reads "Ann Smith (D)".
            Manager.DefaultUser = Owner;
            Urgent = Manager.AddLabel("Urgent");
            Later = Manager.AddLabel("Later");

            First = Manager.AddProject("First", Owner);
            First.ProjectMission = "Ship it";
            Design = First.AddMilestone("Design", DateTime.Today.AddDays(3));
            Design.Tag = "phase1";
            Build = First.AddMilestone("Build", DateTime.Today.AddDays(9));
            Sketch = Design.AddTask("Sketch", Owner);
            Sketch.Rating = 7;
            Sketch.Key = "PM-1";
            Sketch.Due = DateTime.Today.AddDays(1);
            Sketch.AddLabel(Urgent);
            // An immediate clock-in and clock-out leaves one clock event of near-zero length, and
            // so near-zero clocked cost.
            Sketch.ClockIn();
            Sketch.ClockOut();
            Sketch.Completed = true;
            Code = Build.AddTask("Code", Helper);
            Code.Notes = "all of it";
            // Code stays open, with notes, the least complex complexity and the Later label.
            Code.Complexity = Manager.Complexities.GetLeastComplex();
            Code.AddLabel(Later);
            Memo = First.AddNote("Memo", "remember");
            // Memo shares the Later label with Code, so deleting that label must reach a note as
            // well as a task.
            Memo.AddLabel(Later);

            Second = Manager.AddProject("Second", Helper);
            // A second project with one milestone and one task, owned by Helper.
            Second.AddMilestone("Only", DateTime.Today).AddTask("Lonely", Helper);
        }
    }

    [Collection("WinForms")]     // message boxes and the clipboard, one at a time
    public class StoreTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, which Dispose removes.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "pl-" + Guid.NewGuid().ToString("N"));
        private readonly string _file;
        /// <summary>
        /// Stores that loaded the file are kept so that Dispose can release their locks.
        /// </summary>
        private readonly List<FileProjectStore> _stores = new List<FileProjectStore>();

        public StoreTests()
        {
            Directory.CreateDirectory(_dir);
            _file = Path.Combine(_dir, "projects.pmd");
        }

        public void Dispose()
        {
            // Locks are released first. Then the read-only attribute one test sets is cleared, so
            // the recursive delete can remove every file.
            foreach (FileProjectStore st in _stores) st.Unlock(false);
            foreach (string f in Directory.GetFiles(_dir)) File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(_dir, true);
        }

        private FileProjectStore store()
        {
            FileProjectStore s = new FileProjectStore();
            s.Source = _file;
            return s;
        }

        private ProjectManager save(ProjectManager manager)
        {
            // A new store is used for each save, and SaveProject's returned manager is passed
            // back.
            return store().SaveProject(manager);
        }

        // What an importer gets: the file on disk, loaded again
        private ProjectManager loadCopy()
        {
            FileProjectStore st = store();
            _stores.Add(st);
            return st.LoadProject();
        }

        [Fact]
        public void SavedManagerLoadsBackWithTheSameContent()
        {
            Sample s = new Sample();
            // Adding and then deleting a task leaves a deleted entry on the milestone before the
            // save.
            s.Design.DeleteTask(s.Design.AddTask("Gone", s.Owner));
            save(s.Manager);

            ProjectManager m = loadCopy();
            Assert.Equal(2, m.Users.Count);
            Assert.Equal("Ann Smith (D)", m.DefaultUser.ToString());
            Assert.Equal(40m, m.DefaultUser.Cost);
            // The names are compared after sorting, so the order in which labels load does not
            // matter.
            Assert.Equal(new[] { "Later", "Urgent" }, m.GetLabelList().Select(l => l.Name).OrderBy(n => n));
            Project p = m.Projects[s.First.Id];
            Assert.Equal("Ship it", p.ProjectMission);
            Assert.Equal(2, m.Projects.Count);
            Milestone design = p.Milestones[s.Design.Id];
            Assert.Equal("phase1", design.Tag);
            Assert.Empty(design.DeletedTasks); // cleaned before saving
            Task sketch = design.TaskList[s.Sketch.Id];
            Assert.Equal(7, sketch.Rating);
            Assert.Equal("PM-1", sketch.Key);
            Assert.Equal(DateTime.Today.AddDays(1), sketch.Due);
            Assert.True(sketch.Completed);
            Assert.Equal(s.Sketch.CompletedOn, sketch.CompletedOn);
            Assert.Equal(s.Sketch.CreatedOn, sketch.CreatedOn);
            Assert.Single(sketch.GetClockEvents());
            Assert.Equal(s.Sketch.GetClockDuration(), sketch.GetClockDuration());
            Assert.Equal("Urgent", sketch.GetLabelString());
            // the task's label is the manager's label, so deleting it reaches the task
            Assert.Same(m.Labels[s.Urgent.Id], sketch.Labels[0]);
            Task code = p.Milestones[s.Build.Id].TaskList[s.Code.Id];
            Assert.Equal("all of it", code.Notes);
            // Same instance: the loaded task's complexity points into the manager's complexity
            // list, not at a separate copy.
            Assert.Same(m.Complexities.GetLeastComplex(), code.Complexity);
            Assert.Equal("remember", p.Notes[s.Memo.Id].Description);
            Assert.True(p.Notes[s.Memo.Id].HasLabel(s.Later));
            Assert.Equal(s.Code.LastModified, code.LastModified); // loading changes nothing
        }

        [Fact]
        public void MissingFileLoadsAsNull()
        {
            // the message box LoadProject shows is closed from its own modal loop
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            // InvokeRequired skips forms owned by other threads. The list is copied first because
            // closing a form changes OpenForms.
            timer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!f.InvokeRequired) f.Close(); };
            timer.Start();
            // With no file, LoadProject returns null once its message box has been closed.
            Assert.Null(store().LoadProject());
            timer.Stop();
            // No lock file is created for a file that could not be opened.
            Assert.False(File.Exists(_file + ".lck"));
        }

        [Fact]
        public void LoadingTakesTheLockAndOnlyTheHolderSaves()
        {
            save(new Sample().Manager);
            // Two stores on the same file play the part of two users of it.
            FileProjectStore holder = store();
            FileProjectStore other = store();

            Assert.NotNull(holder.LoadProject());
            Assert.True(holder.Locked);
            Assert.True(holder.HasLock());
            Assert.True(File.Exists(_file + ".lck"));

            // The second load still returns the data while the first store holds the lock.
            ProjectManager seen = other.LoadProject();
            Assert.NotNull(seen);
            // Locked reports that a lock file exists, whoever holds it. HasLock is true only for
            // the store that created it.
            Assert.True(other.Locked);
            Assert.False(other.HasLock());
            // A store without the lock cannot release it.
            Assert.False(other.Unlock(false));
            Exception e = Assert.Throws<Exception>(() => other.SaveProject(seen));
            Assert.Equal("Do not have lock on file.", e.Message);
            // The holder may save a manager that was loaded through the other store.
            holder.SaveProject(seen);

            Assert.True(holder.Unlock(false));
            // Once the holder releases the lock, every store sees the file as unlocked.
            Assert.False(other.Locked);

            // taken again by the other store, then forced open from the first
            other.LoadProject();
            Assert.True(other.HasLock());
            // A forced unlock with the first store's lock information still removes the lock the
            // other store now holds.
            Assert.True(holder.Unlock(holder.LockInfo, true));
            Assert.False(other.Locked);
            Assert.False(other.HasLock());

            // a forced unlock without lock information removes the store's lock file
            other.LoadProject();
            Assert.True(holder.Unlock((LockInformation)null, true));
            Assert.False(holder.Locked);
        }

        [Fact]
        public void ReadOnlyFileOpensReadOnlyAndCannotBeSaved()
        {
            save(new Sample().Manager);
            // The attribute is set after saving, and ReadOnly reports it before any load.
            File.SetAttributes(_file, FileAttributes.ReadOnly);
            FileProjectStore st = store();

            Assert.True(st.ReadOnly);
            ProjectManager m = st.LoadProject();
            Assert.Equal(2, m.Projects.Count);
            Exception e = Assert.Throws<Exception>(() => st.SaveProject(m));
            Assert.Equal("Project Manager data file is Read-Only.", e.Message);
            // The lock taken by the load is released so that Dispose can delete the file.
            st.Unlock(false);
        }

        [Fact]
        public void UpdaterBringsAnOlderFileUpToDate()
        {
            Sample s = new Sample();
            save(s.Manager);
            FileProjectStore st = store();
            ProjectManager m = st.LoadProject();
            // as an older version left it
            typeof(ProjectManager).GetField("_lastUpdateVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, "0.9");
            Project p = m.Projects[s.First.Id];
            // Clearing the deleted-notes field makes the project look like one that never had that
            // list.
            typeof(Project).GetField("_deletedNotes", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p, null);
            // The older version recorded in the manager is what makes it need updating.
            Assert.True(m.NeedsUpdating());

            // Update fills in the missing list and clears the need for updating. The result can
            // then be saved by the store that holds the lock.
            new ProjectUpdater(m).Update();
            Assert.False(m.NeedsUpdating());
            Assert.NotNull(p.DeletedNotes);
            st.SaveProject(m);
            st.Unlock(false);
        }

        [Fact]
        public void MergeAddsWhatIsNewAndKeepsTheNewerEdit()
        {
            Sample s = new Sample();
            save(s.Manager);
            // The sleeps keep modified times apart, so each edit below is clearly older or newer
            // than its counterpart.
            Thread.Sleep(20);
            s.Sketch.TaskName = "Sketch here";          // edited here before the import was loaded
            Thread.Sleep(20);
            // The import is loaded after the local Sketch edit, so its Sketch is the older one and
            // the local name must survive.
            ProjectManager import = loadCopy();
            Project first = import.Projects[s.First.Id];
            Thread.Sleep(20);
            first.Milestones[s.Build.Id].TaskList[s.Code.Id].TaskName = "Code there";   // edited there later
            Task added = first.Milestones[s.Build.Id].AddTask("Test", import.DefaultUser);
            Milestone ship = first.AddMilestone("Ship", DateTime.Today);
            Project third = import.AddProject("Third", import.DefaultUser);
            User newUser = import.AddUser("New", "Nina");

            // With the first flag false, whatever is new in the import is taken over as the same
            // instances, as the Same checks below show.
            s.Manager.Merge(import, false, true, true);

            Assert.Equal(3, s.Manager.Projects.Count);
            Assert.Same(third, s.Manager.Projects[third.Id]);
            // Nina is added next to the two sample users, and the default user stays Ann.
            Assert.Equal(3, s.Manager.Users.Count);
            Assert.True(s.Manager.Users.ContainsKey(newUser.Id));
            Assert.Equal("Ann Smith (D)", s.Manager.DefaultUser.ToString());
            // The import's labels are the sample's own, so none are added.
            Assert.Equal(2, s.Manager.Labels.Count);
            Assert.Equal("Sketch here", s.Sketch.TaskName);
            Assert.Equal("Code there", s.Code.TaskName);
            // A task added to an existing milestone and a new milestone both join the local
            // project.
            Assert.Same(added, s.Build.TaskList[added.Id]);
            Assert.Same(ship, s.First.Milestones[ship.Id]);
        }

        [Fact]
        public void MergeCopyAddsProjectsWithNewIdsThatCanBeFoundMovedAndDeleted()
        {
            Sample s = new Sample();
            save(s.Manager);

            // Each copying merge adds both projects again under new ids: 2 + 2 + 2 = 6.
            s.Manager.Merge(loadCopy(), true, false, false);
            s.Manager.Merge(loadCopy(), true, false, false);

            Assert.Equal(6, s.Manager.Projects.Count);
            Project copy = s.Manager.GetProjectList().Find(p => p.ProjectName == "First" && p != s.First);
            Milestone build = copy.GetMilestoneList(null).Find(m => m.Name == "Build");
            Milestone design = copy.GetMilestoneList(null).Find(m => m.Name == "Design");
            Assert.NotEqual(s.Build.Id, build.Id);
            Assert.Same(build, copy.Milestones[build.Id]);
            // Build holds only its copy of Code.
            Task code = build.GetTaskList(null)[0];
            Assert.NotEqual(s.Code.Id, code.Id);
            // The copied task points at the copied milestone's new id, which is what lets the
            // queries below find the copy.
            Assert.Equal(build.Id, code.MilestoneId);
            Assert.Same(code, build.TaskList[code.Id]);

            List<Task> tasks = new List<Task> { code };
            // Both queries resolve the copied task to the copy and its milestone, not to First or
            // Build.
            Assert.Same(copy, new ProjectByTaskQuery().Query(s.Manager, tasks)[0]);
            Assert.Same(build, new MilestoneByTaskQuery().Query(s.Manager, tasks)[0]);

            // moved as TaskBulkChanger moves a task, then deleted
            copy.Milestones[code.MilestoneId].TaskList.Remove(code.Id);
            code.MilestoneId = design.Id;
            design.AddTask(code);
            Assert.Empty(build.TaskList);
            design.DeleteTask(code);
            // Design keeps its copy of Sketch after Code is deleted.
            Assert.Single(design.TaskList);
            copy.DeleteMilestone(build);
            Assert.Single(copy.Milestones);
            // The original First keeps both of its milestones.
            Assert.Equal(2, s.First.Milestones.Count);
        }
    }

    public class ClockAndCostTests
    {
        [Fact]
        public void ClockingRecordsTheTimeBetweenInAndOut()
        {
            Sample s = new Sample();
            // A task and a project both clock through IClockable, so each runs the same steps.
            foreach (IClockable c in new IClockable[] { s.Code, s.Second })
            {
                Assert.False(c.IsClockedIn());
                c.ClockIn();
                c.ClockIn();                    // a second clock in keeps the running event
                Assert.True(c.IsClockedIn());
                Thread.Sleep(60);
                c.ClockOut();
                Assert.False(c.IsClockedIn());
                TimeSpan first = c.GetClockDuration();
                // A 60 ms sleep should land well inside the range of 50 ms to 5 s.
                Assert.InRange(first.TotalMilliseconds, 50, 5000);
                Thread.Sleep(30);
                Assert.Equal(first, c.GetClockDuration());   // stopped
                c.ClockIn();
                Thread.Sleep(30);
                c.ClockOut();
                // Each clock-in after a clock-out starts a new event, giving two.
                Assert.Equal(2, c.GetClockEvents().Count);
                Assert.True(c.GetClockDuration() > first);
            }
            // completing a task clocks it out
            s.Code.ClockIn();
            s.Code.Completed = true;
            Assert.False(s.Code.IsClockedIn());
            // The third event, the one still running when the task was completed, is marked
            // Completed.
            Assert.True(s.Code.GetClockEvents()[2].Completed);
        }

        [Fact]
        public void CostsComeFromClockedTimeRatesEstimatesAndOverrides()
        {
            Sample s = new Sample();
            ProjectManager m = s.Manager;
            s.Helper.Cost = 30m;
            s.Code.ClockIn();
            Thread.Sleep(30);
            s.Code.ClockOut();
            // The expected cost is the assigned user's rate times the clocked hours: Helper at 30
            // for Code, and Ann at 40 for Sketch, whose clocked time from Sample is near zero.
            decimal clocked = 30m * Convert.ToDecimal(s.Code.GetClockDuration().TotalHours);
            decimal sketch = 40m * Convert.ToDecimal(s.Sketch.GetClockDuration().TotalHours);
            Assert.True(clocked > 0);
            Assert.Equal(clocked, m.GetTaskCalculatedCost(s.Code));
            // Idle has never been clocked, so it costs 0. It stays in Design and counts in the
            // totals below.
            Assert.Equal(0m, m.GetTaskCalculatedCost(s.Design.AddTask("Idle", s.Owner)));
            Task unsized = new Task(Guid.Empty, "Unsized", s.Owner);    // no complexity, no manual estimate
            Assert.Equal(TimeSpan.Zero, unsized.GetEstimatedTime());
            Assert.Equal("0:0:0:0", unsized.GetEstimatedTimeString());
            Assert.Equal(0m, m.GetTaskEstimatedCost(unsized));

            // estimated: the least complex unit is 15 minutes, a manual estimate wins when chosen
            Assert.Equal(7.5m, m.GetTaskEstimatedCost(s.Code));
            s.Code.ManualEstimate = new TimeSpan(2, 0, 0);
            s.Code.UseManualEstimate = true;
            // Once chosen, the manual estimate of 2 h gives 2 × 30 = 60.
            Assert.Equal(60m, m.GetTaskEstimatedCost(s.Code));
            s.Sketch.Complexity = m.Complexities[0];
            Assert.Equal(320m, m.GetTaskEstimatedCost(s.Sketch));   // 8 hours at 40
            // Idle also gets the 8-hour complexity, adding another 320.
            foreach (Task t in s.Design.GetTaskList(null)) t.Complexity = m.Complexities[0];

            // Idle has no clocked time, so the calculated cost is only Code's and Sketch's clocked
            // costs.
            Assert.Equal(clocked + sketch, m.GetProjectCalculatedCost(s.First, true));
            s.Code.Cost = 99m;
            s.Code.OverrideCalculatedCost = true;
            // The override puts Code's Cost of 99 in place of its clocked cost.
            Assert.Equal(99m + sketch, m.GetProjectCalculatedCost(s.First, true));
            // Estimated: Code's manual 60, plus Sketch 320, plus Idle 320.
            Assert.Equal(60m + 320m + 320m, m.GetProjectEstimatedCost(s.First, true));
            s.Build.Archived = true;
            // With false, the archived Build and its task Code drop out. That leaves calculated
            // cost of Sketch alone and estimated cost of 320 + 320 = 640.
            Assert.Equal(sketch, m.GetProjectCalculatedCost(s.First, false));
            Assert.Equal(640m, m.GetProjectEstimatedCost(s.First, false));

            // time clocked on the project itself counts at its owner's rate; an unknown user costs nothing
            s.First.ClockIn();
            Thread.Sleep(20);
            s.First.ClockOut();
            decimal project = 40m * Convert.ToDecimal(s.First.GetClockDuration().TotalHours);
            // The one-argument call returns only the time clocked on the project itself, priced at
            // Ann's rate of 40.
            Assert.Equal(project, m.GetProjectCalculatedCost(s.First));
            Assert.Equal(sketch + project, m.GetProjectCalculatedCost(s.First, false));
            s.Code.AssignedUserID = Guid.NewGuid();
            // Code's assigned user id matches no user, so both its costs drop to 0.
            Assert.Equal(0m, m.GetTaskCalculatedCost(s.Code));
            Assert.Equal(0m, m.GetTaskEstimatedCost(s.Code));
        }
    }

    [Collection("WinForms")]
    public class LabelAndHelperTests
    {
        [Fact]
        public void TagListHoldsEachMilestoneTagOnceSorted()
        {
            Project p = new Project();
            p.AddMilestone("a", DateTime.Today).Tag = "beta";
            p.AddMilestone("b", DateTime.Today).Tag = "Alpha";
            p.AddMilestone("c", DateTime.Today).Tag = "beta";
            p.AddMilestone("d", DateTime.Today);
            Milestone none = p.AddMilestone("e", DateTime.Today);
            none.Tag = null;

            // Each tag appears once, in sorted order. Milestone "d" keeps its default tag and "e"
            // has null, and neither is listed.
            Assert.Equal(new object[] { "Alpha", "beta" }, p.GetTagList().ToArray());
            // A null tag reads back as an empty string.
            Assert.Equal("", none.Tag);
        }

        [Fact]
        public void LabelsAreAddedOnceAndADeletedLabelLeavesEveryItem()
        {
            Sample s = new Sample();
            DateTime before = s.Design.LastModified;
            // The sleep makes the LastModified advance measurable.
            Thread.Sleep(15);
            s.Design.AddLabel(s.Urgent);
            // Adding Urgent a second time keeps a single entry, as the label string below shows.
            s.Design.AddLabel(s.Urgent);
            s.Design.AddLabel(s.Later);
            Assert.True(s.Design.LastModified > before);
            // Labels are listed in the order they were added.
            Assert.Equal("Urgent, Later", s.Design.GetLabelString());
            s.Design.RemoveLabel(s.Later);
            Assert.False(s.Design.HasLabel(s.Later));
            // Code has only Later, so it matches the pair but not Urgent alone.
            Assert.True(s.Code.HasAnyLabel(new LabelList { s.Urgent, s.Later }));
            Assert.False(s.Code.HasAnyLabel(new LabelList { s.Urgent }));
            s.First.AddLabel(s.Later);

            // Deleting a label from the manager removes it from the task, the note and the project
            // that carried it. Urgent stays on every item.
            s.Manager.DeleteLabel(s.Later);
            Assert.Equal(new[] { "Urgent" }, s.Manager.GetLabelList().Select(l => l.Name));
            Assert.False(s.Code.HasLabel(s.Later));
            Assert.False(s.Memo.HasLabel(s.Later));
            Assert.False(s.First.HasLabel(s.Later));
            Assert.True(s.Design.HasLabel(s.Urgent));
            Assert.True(s.Sketch.HasLabel(s.Urgent));
        }

        class Unlabeled : IReportable
        {
            /// <summary>
            /// An IReportable that carries no labels at all.
            /// </summary>
            public List<ReportData> ReportData() { return new List<ReportData>(); }
        }

        [Fact]
        public void LabelGroupsHoldTheLabeledItemsAndPassOverOthers()
        {
            Sample s = new Sample();
            Unlabeled other = new Unlabeled();
            SortedList<string, List<IReportable>> groups = new ProjectHelper(s.Manager).BuildLabelGroupList(new List<IReportable> { s.Code, other, s.Sketch });
            // The keys come sorted, so "zzunknown" lands after the label names. It is present even
            // though the unlabelled item ends up in no group.
            Assert.Equal(new[] { "Later", "Urgent", "zzunknown" }, groups.Keys);
            Assert.Same(s.Code, groups["Later"].Single());
            Assert.DoesNotContain(groups.Values, g => g.Contains(other));
        }

        [Fact]
        public void TaskIsCopiedToTheClipboardAsText()
        {
            Sample s = new Sample();
            new ProjectHelper(s.Manager).CopyTaskToClipboard(s.Sketch);
            string text = Clipboard.GetText();
            // Sketch's fields are written one per line after a dashed rule. Sketch has no notes,
            // so the text ends with an empty Note.
            Assert.StartsWith("Task: Sketch\n---------------------\nRating: 7\nDue: " + s.Sketch.Due.ToShortDateString() + "\nOwner: Ann Smith (D)\nCompleted: True\n", text);
            Assert.EndsWith("\nNote: ", text);

            // a task whose owner was removed is copied without one
            s.Code.AssignedUserID = Guid.NewGuid();
            new ProjectHelper(s.Manager).CopyTaskToClipboard(s.Code);
            // The owner is left empty, and Code's notes close the text.
            Assert.Contains("Owner: \n", Clipboard.GetText());
            Assert.EndsWith("Note: all of it", Clipboard.GetText());
        }

        [Theory]
        [InlineData(100, "Highest")]
        [InlineData(1, "High")]
        [InlineData(0, "Normal")]
        [InlineData(-1, "Low")]
        [InlineData(-50, "Lowest")]
        public void RatingTextFollowsTheLimits(int rating, string text)
        {
            Task t = new Task(Guid.Empty, "t", new User());
            t.Rating = rating;
            // Ratings are judged against the limits -50 and 100. At the top limit the text is
            // Highest, at the bottom Lowest, above zero High, at zero Normal, and below zero Low.
            Assert.Equal(text, new ProjectHelper().GetRatingString(t, -50, 100));
        }

        [Fact]
        public void ComparersOrderAsTheirNamesSay()
        {
            User u = new User();
            Task low = new Task(Guid.Empty, "low", u) { Rating = -1, Due = DateTime.Today.AddDays(-1) };
            Task soon = new Task(Guid.Empty, "soon", u) { Rating = 5, Due = DateTime.Today };
            Task late = new Task(Guid.Empty, "late", u) { Rating = 5, Due = DateTime.Today.AddDays(2) };
            List<Task> tasks = new List<Task> { low, late, soon };
            tasks.Sort(new GenericTaskComparerRating());
            // Ratings sort highest first. soon and late share a rating of 5, and soon is expected
            // first.
            Assert.Equal(new[] { soon, late, low }, tasks);
            tasks.Sort(new GenericTaskComparerDue());
            Assert.Equal(new[] { low, soon, late }, tasks);    // low was due yesterday

            Milestone m1 = new Milestone(Guid.Empty) { Due = DateTime.Today.AddDays(1) };
            Milestone m2 = new Milestone(Guid.Empty) { Due = DateTime.Today };
            System.Collections.ArrayList ms = new System.Collections.ArrayList { null, m1, m2 };
            ms.Sort(new MilestoneComparerDue());
            // Milestones sort by due date, earliest first, and the null entry goes after both.
            Assert.Equal(new object[] { m2, m1, null }, ms.ToArray());

            List<string> ints = new List<string> { "2", "10", "-3" };
            // The strings are compared as numbers, so "10" comes before "2".
            ints.Sort(new IntegerComparer());
            Assert.Equal(new[] { "10", "2", "-3" }, ints);     // highest first, as ratings group
        }
    }
}
