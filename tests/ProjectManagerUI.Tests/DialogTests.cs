/*
 * Each test starts from a new main window. The test reads the window's own ProjectManager by field
 * name and adds a second user, Ann, who costs 60. Helpers add milestones and tasks directly to
 * that model, then re-run setProjectOperation so the window picks up the change. Operations are
 * called by their private method names, and the dialog's public controls are filled in the
 * callback. The asserts check both the model and the window's lists, labels and calendar. Messages
 * shown instead of a dialog are gathered in _messages, and a text snapshot of the whole model
 * shows whether Cancel left it untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ProjectLib;
using Xunit;

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// Drives the project, milestone and task dialogs through the main window's own operations: a
    /// timer fills the modal dialog the operation opens and closes it with OK or Cancel.
    /// </summary>
    public class DialogTests : IDisposable
    {
        private readonly ProjectMainForm _form;
        private readonly ProjectManager _manager;
        private readonly User _ann;
        /// <summary>
        /// Receives the text of each message the window shows during Run, so a test can check that
        /// an operation refused with one exact message, or showed no message.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        public DialogTests()
        {
            _form = TestHelper.CreateMainForm();
            // Reads the manager from the window's private field, so the tests change the same
            // instance the window displays.
            _manager = Field<ProjectManager>("_manager");
            _ann = _manager.AddUser("Second", "Ann");
            // The project dialog's estimated cost is expected to use Ann's cost of 60.
            _ann.Cost = 60m;
        }

        public void Dispose()
        {
            // xUnit makes a new instance for each test, so each test's window is disposed here
            // once the test ends.
            _form.Dispose();
        }

        private T Field<T>(string name)
        {
            return TestHelper.Get<T>(_form, name);
        }

        private void Call(string method)
        {
            TestHelper.Call(_form, method);
        }

        /// <summary>
        /// Returns the dialog the operation opened, or null if it opened none, which happens when
        /// the operation shows a message instead.
        /// </summary>
        private T Run<T>(string operation, Action<T> fill, DialogResult result) where T : Form
        {
            return TestHelper.Run(() => Call(operation), fill, result, _messages);
        }

        /// <summary>
        /// Also makes the milestone current and re-runs setProjectOperation so the window reflects
        /// it; the edit tests then expect their dialogs to open on this item.
        /// </summary>
        private Milestone AddMilestone(string name, DateTime due)
        {
            Milestone milestone = _manager.CurrentProject.AddMilestone(name, due);
            _manager.CurrentMilestone = milestone;
            Call("setProjectOperation");
            return milestone;
        }

        /// <summary>
        /// Each new task is owned by the default user and gets the complexity named "Normal". The
        /// cost and complexity asserts below depend on both.
        /// </summary>
        private Task AddTask(Milestone milestone, string name)
        {
            Task task = milestone.AddTask(name, _manager.DefaultUser);
            task.Complexity = _manager.Complexities.Find(c => c.ToString() == "Normal");
            _manager.CurrentTask = task;
            Call("setProjectOperation");
            return task;
        }

        private ToolStripComboBox Projects
        {
            get { return Field<ToolStripComboBox>("toolStripComboBoxProjects"); }
        }

        [Fact]
        public void AddProjectStoresTheEnteredValuesAndSelectsTheProject()
        {
            // The window starts with a single project, so saving this dialog makes two. Both cost
            // boxes show zero in "N" format before anything is entered.
            FormProject dlg = Run<FormProject>("addProjectOperation", d =>
            {
                Assert.Equal(_manager.Users.Count, d.comboBoxUsers.Items.Count);
                Assert.Same(_manager.DefaultUser, d.comboBoxUsers.SelectedItem);
                Assert.Equal(0m.ToString("N"), d.textBoxCalculatedCost.Text);
                Assert.Equal(0m.ToString("N"), d.textBoxEstimatedCost.Text);
                d.textBoxName.Text = "Apollo";
                d.textBoxMission.Text = "Reach the moon";
                d.comboBoxUsers.SelectedItem = _ann;
                d.numericProjectBudget.Value = 1500.50m;
            }, DialogResult.OK);

            Assert.NotNull(dlg);
            Project project = _manager.CurrentProject;
            Assert.Equal(2, _manager.Projects.Count);
            Assert.Equal("Apollo", project.ProjectName);
            Assert.Equal("Reach the moon", project.ProjectMission);
            Assert.Equal(_ann.Id, project.OwnerId);
            Assert.Equal(1500.50m, project.Cost);
            Assert.False(project.Archived);
            // After OK, the new project is current and selected in the toolbar list.
            Assert.Same(project, Projects.SelectedItem);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AnArchivedProjectIsListedOnlyWithViewArchivedProjects(bool viewArchived)
        {
            // The menu item is set before the add; the archived project must appear in the toolbar
            // list only when the item is checked.
            Field<ToolStripMenuItem>("viewArchivedProjectsToolStripMenuItem").Checked = viewArchived;

            Run<FormProject>("addProjectOperation", d =>
            {
                d.textBoxName.Text = "Old";
                d.checkBoxArchived.Checked = true;
            }, DialogResult.OK);

            Project old = _manager.Projects.Values.Single(p => p.ProjectName == "Old");
            Assert.True(old.Archived);
            Assert.Equal(viewArchived, Projects.Items.Contains(old));
        }

        [Fact]
        public void EditProjectShowsTheProjectAndItsCostsAndSavesChanges()
        {
            // The task overrides its calculated cost, so the dialog's calculated cost is the
            // task's own 25. The estimated cost comes from the task's complexity and owner
            // instead.
            Project project = _manager.CurrentProject;
            project.Cost = 300m;
            Task task = AddTask(AddMilestone("M1", DateTime.Today), "Build");
            task.AssignedUserID = _ann.Id;
            task.OverrideCalculatedCost = true;
            task.Cost = 25m;

            Run<FormProject>("editProjectOperation", d =>
            {
                Assert.Same(project, d.Project);
                Assert.Equal("Default Project", d.textBoxName.Text);
                Assert.Equal(300m, d.numericProjectBudget.Value);
                Assert.Same(_manager.DefaultUser, d.comboBoxUsers.SelectedItem);
                Assert.Equal(25m.ToString("N"), d.textBoxCalculatedCost.Text);
                // Normal complexity is an hour of Ann's time at 60 an hour.
                Assert.Equal(60m.ToString("N"), d.textBoxEstimatedCost.Text);
                d.textBoxName.Text = "Renamed";
                d.textBoxMission.Text = "New mission";
                d.comboBoxUsers.SelectedItem = _ann;
                d.numericProjectBudget.Value = 450m;
            }, DialogResult.OK);

            Assert.Equal("Renamed", project.ProjectName);
            Assert.Equal("New mission", project.ProjectMission);
            Assert.Equal(_ann.Id, project.OwnerId);
            Assert.Equal(450m, project.Cost);
            // Renaming the project also updates the name box in the main window.
            Assert.Equal("Renamed", Field<TextBox>("textBoxProjectName").Text);
        }

        [Fact]
        public void EditProjectToArchivedDropsItFromTheList()
        {
            Project project = _manager.CurrentProject;

            Run<FormProject>("editProjectOperation", d => d.checkBoxArchived.Checked = true, DialogResult.OK);

            Assert.True(project.Archived);
            // Archiving the shown project moves the current project elsewhere and takes the
            // archived project out of the toolbar list.
            Assert.NotSame(project, _manager.CurrentProject);
            Assert.DoesNotContain(project, Projects.Items.Cast<object>());
        }

        [Theory]
        [InlineData("editProjectOperation", "Create a project first, then you can edit it.")]
        [InlineData("addMilestoneOperation", "Create a project first, then add Milestones to the project.")]
        [InlineData("addTaskOperation", "Create a Milestone first.  Then you can add tasks to the milestone.")]
        public void OperationsWithoutTheirParentAskForItFirst(string operation, string message)
        {
            // With no current project, none of these operations opens a dialog; each records
            // exactly one message.
            _manager.CurrentProject = null;

            Assert.Null(Run<Form>(operation, null, DialogResult.OK));
            Assert.Equal(new[] { message }, _messages);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddMilestoneIsDueTheDayAfterTheLastAndShowsInListTagsAndCalendar(bool hasMilestones)
        {
            // The proposed due date is the day after the milestone that falls latest, not the one
            // added last, and its time of day is dropped. Late falls due 10 May 2030 at 15:00,
            // later than Early even though Early is added after it, so the result is 11 May 2030
            // at midnight. Without these milestones the proposed date is today.
            DateTime expected = DateTime.Today;
            if (hasMilestones)
            {
                AddMilestone("Late", new DateTime(2030, 5, 10, 15, 0, 0));
                AddMilestone("Early", new DateTime(2030, 1, 1));
                expected = new DateTime(2030, 5, 11);
            }

            Run<FormMilestone>("addMilestoneOperation", d =>
            {
                Assert.Equal(expected, d.DueDate);
                d.textBoxName.Text = "Beta";
                d.textBoxTag.Text = "release";
            }, DialogResult.OK);

            Milestone milestone = _manager.CurrentProject.Milestones.Values.Single(m => m.Name == "Beta");
            Assert.Equal(expected, milestone.Due);
            Assert.Equal("release", milestone.Tag);
            Assert.False(milestone.Archived);
            // The saved milestone must appear in the list keyed by its id, add its tag to the tag
            // filter and bold its due date in the calendar.
            Assert.True(Field<ListView>("milestoneListView1").Items.ContainsKey(milestone.Id.ToString()));
            Assert.Contains("release", Field<ToolStripComboBox>("toolStripComboBoxTagFilter").Items.Cast<object>());
            Assert.Contains(expected, Field<MonthCalendar>("monthCalendarMilestones").BoldedDates);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoubleClickingAMilestoneEditsIt(bool archive)
        {
            // Other is also present, and the dialog is expected to open on M1, the milestone added
            // last and made current.
            AddMilestone("Other", new DateTime(2030, 2, 1));
            Milestone milestone = AddMilestone("M1", new DateTime(2030, 3, 1));
            milestone.Tag = "old";
            ListView list = Field<ListView>("milestoneListView1");
            DateTime due = new DateTime(2030, 3, 4);

            // The double-click reaches the operation through the list's own event.
            TestHelper.Run<FormMilestone>(() => TestHelper.Call(list, "OnDoubleClick", EventArgs.Empty), d =>
            {
                Assert.Equal("M1", d.textBoxName.Text);
                Assert.Equal("old", d.textBoxTag.Text);
                Assert.Equal(new DateTime(2030, 3, 1), d.DueDate);
                d.textBoxName.Text = "M1b";
                d.textBoxTag.Text = "new";
                d.DueDate = due;
                d.checkBoxArchived.Checked = archive;
            }, DialogResult.OK);

            Assert.Equal("M1b", milestone.Name);
            Assert.Equal("new", milestone.Tag);
            Assert.Equal(due, milestone.Due);
            Assert.Equal(archive, milestone.Archived);
            // An archived milestone leaves the list and the calendar's bold dates, but its new tag
            // still appears in the tag filter.
            Assert.Equal(!archive, list.Items.ContainsKey(milestone.Id.ToString()));
            Assert.Equal(!archive, Field<MonthCalendar>("monthCalendarMilestones").BoldedDates.Contains(due));
            Assert.Contains("new", Field<ToolStripComboBox>("toolStripComboBoxTagFilter").Items.Cast<object>());
        }

        [Fact]
        public void AddTaskListsOwnersAndComplexitiesLeastFirstAndStoresEveryValue()
        {
            Milestone milestone = AddMilestone("M1", new DateTime(2030, 3, 1));
            DateTime due = new DateTime(2030, 2, 20);

            Run<FormTask>("addTaskOperation", d =>
            {
                // Complexities are listed from least to most, with the least preselected, so
                // SelectedIndex 3 below picks High. The due picker starts at the milestone's due
                // date.
                Assert.Equal(new[] { "Very Low", "Low", "Normal", "High", "Very High" },
                    d.comboBoxComplexity.Items.Cast<object>().Select(c => c.ToString()));
                Assert.Same(_manager.Complexities.GetLeastComplex(), d.comboBoxComplexity.SelectedItem);
                Assert.Equal(_manager.Users.Count, d.comboBoxUsers.Items.Count);
                Assert.Same(_manager.DefaultUser, d.comboBoxUsers.SelectedItem);
                Assert.Equal(milestone.Due.ToShortDateString(), d.textBoxMilestoneDate.Text);
                Assert.Equal(milestone.Due, d.dateTimePickerDue.Value);
                d.textBoxName.Text = "Write spec";
                d.textBoxNotes.Text = "first draft";
                d.TextBoxKey.Text = "K-1";
                d.comboBoxUsers.SelectedItem = _ann;
                d.comboBoxComplexity.SelectedIndex = 3;
                d.dateTimePickerDue.Value = due;
                d.numericUpDownRating.Value = 7;
                // 1 day, 2 hours and 30 minutes are stored as one TimeSpan, checked below as new
                // TimeSpan(1, 2, 30, 0).
                d.numericManDays.Value = 1;
                d.numericManHours.Value = 2;
                d.numericManMinutes.Value = 30;
                d.checkBoxUseManual.Checked = true;
                d.numericTaskCost.Value = 99.5m;
                d.checkBoxOverrideCalculated.Checked = true;
            }, DialogResult.OK);

            Task task = milestone.TaskList.Values.Single();
            // The new task becomes current, so the window's task list and detail labels show its
            // values, with the owner written as first name then last name.
            Assert.Same(task, _manager.CurrentTask);
            Assert.Equal("Write spec", task.TaskName);
            Assert.Equal("first draft", task.Notes);
            Assert.Equal("K-1", task.Key);
            Assert.Equal(_ann.Id, task.AssignedUserID);
            Assert.Equal("High", task.Complexity.ToString());
            Assert.Equal(due, task.Due);
            Assert.False(task.Completed);
            Assert.Equal(7, task.Rating);
            Assert.Equal(new TimeSpan(1, 2, 30, 0), task.ManualEstimate);
            Assert.True(task.UseManualEstimate);
            Assert.Equal(99.5m, task.Cost);
            Assert.True(task.OverrideCalculatedCost);
            Assert.Equal("Write spec", Field<ListView>("listViewTasks").Items[task.Id.ToString()].Text);
            Assert.Equal("first draft", Field<TextBox>("textBoxTaskNotes").Text);
            Assert.Equal("7", Field<System.Windows.Forms.Label>("labelRating").Text);
            Assert.Equal("Ann Second", Field<System.Windows.Forms.Label>("labelOwner").Text);
            Assert.Equal(99.5m.ToString("N"), Field<System.Windows.Forms.Label>("labelCost").Text);
        }

        [Fact]
        public void EditTaskShowsTheTaskAndCompletingItDatesItToday()
        {
            Task task = AddTask(AddMilestone("M1", new DateTime(2030, 3, 1)), "Build");
            task.Notes = "n";
            task.Key = "K";
            task.Rating = -5;
            task.ManualEstimate = new TimeSpan(0, 3, 15, 0);
            task.Cost = 10m;

            Run<FormTask>("editTaskOperation", d =>
            {
                Assert.Same(task, d.Task);
                Assert.Equal("Build", d.textBoxName.Text);
                Assert.Same(task.Complexity, d.comboBoxComplexity.SelectedItem);
                Assert.Same(_manager.DefaultUser, d.comboBoxUsers.SelectedItem);
                Assert.Equal(-5m, d.numericUpDownRating.Value);
                // The estimate of 3 hours 15 minutes is split between the hour and minute boxes.
                // The completion picker of a task not yet completed is expected at 1 January 1753.
                Assert.Equal(3m, d.numericManHours.Value);
                Assert.Equal(15m, d.numericManMinutes.Value);
                Assert.Equal(10m, d.numericTaskCost.Value);
                Assert.Equal(new DateTime(1753, 1, 1), d.dateTimePickerCompletion.Value);
                d.textBoxName.Text = "Build it";
                d.checkBoxCompleted.Checked = true;
                d.comboBoxUsers.SelectedItem = _ann;
            }, DialogResult.OK);

            // Checking Completed sets the completion date to today. Values left alone in the
            // dialog, such as complexity and rating, keep what they were.
            Assert.Equal("Build it", task.TaskName);
            Assert.True(task.Completed);
            Assert.Equal(DateTime.Today, task.CompletedOn.Date);
            Assert.Equal(_ann.Id, task.AssignedUserID);
            Assert.Equal("Normal", task.Complexity.ToString());
            Assert.Equal(-5, task.Rating);
            Assert.True(Field<ListView>("listViewTasks").Items[task.Id.ToString()].Checked);
            Assert.Equal(DateTime.Today.ToShortDateString(), Field<System.Windows.Forms.Label>("labelTaskCompleted").Text);
        }

        [Theory]
        [InlineData("addProjectOperation")]
        [InlineData("editProjectOperation")]
        [InlineData("addMilestoneOperation")]
        [InlineData("editMilestoneOperation")]
        [InlineData("addTaskOperation")]
        [InlineData("editTaskOperation")]
        public void CancelChangesNothing(string operation)
        {
            // A milestone and a task are made current first, so each listed operation, the edit
            // ones included, opens its dialog instead of showing a message.
            AddTask(AddMilestone("M1", new DateTime(2030, 3, 1)), "Build");
            string before = Snapshot();

            Form dlg = Run<Form>(operation, d =>
            {
                // Change every text and tick box the dialog shows.
                foreach (FieldInfo f in d.GetType().GetFields())
                {
                    if (f.GetValue(d) is TextBox)
                        ((TextBox)f.GetValue(d)).Text = "changed";
                    if (f.GetValue(d) is CheckBox)
                        ((CheckBox)f.GetValue(d)).Checked = !((CheckBox)f.GetValue(d)).Checked;
                }
            }, DialogResult.Cancel);

            // The dialog must have opened and no message may appear, so an unchanged snapshot
            // shows the effect of Cancel and not of an operation that did nothing.
            Assert.NotNull(dlg);
            Assert.Empty(_messages);
            Assert.Equal(before, Snapshot());
        }

        /// <summary>
        /// Writes one line for each project, milestone and task, holding the values the dialogs can
        /// set, in the collections' enumeration order. Comparing two snapshots as strings shows
        /// whether any of those values changed.
        /// </summary>
        private string Snapshot()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Project p in _manager.Projects.Values)
            {
                sb.AppendLine(string.Join("|", p.ProjectName, p.ProjectMission, p.OwnerId, p.Archived, p.Cost));
                foreach (Milestone m in p.Milestones.Values)
                {
                    sb.AppendLine(string.Join("|", m.Name, m.Due, m.Tag, m.Archived));
                    foreach (Task t in m.TaskList.Values)
                        sb.AppendLine(string.Join("|", t.TaskName, t.Notes, t.Key, t.Completed, t.CompletedOn, t.Due,
                            t.AssignedUserID, t.Complexity, t.Rating, t.ManualEstimate, t.UseManualEstimate, t.Cost, t.OverrideCalculatedCost));
                }
            }
            return sb.ToString();
        }
    }
}
