/*
 * Tests the main window end to end. Most tests write a project file with Fill, open
 * ProjectMainForm on it, and drive its private handlers and fields by reflection. The model is
 * checked through the form's manager field, and the saved file through a separate
 * FileProjectStore. Answer wraps any action that shows modal dialogs, picks their button or file
 * path, and returns what was shown. The constructor and Dispose reset the stored settings, so each
 * test starts from defaults. A few tests also run the built program as a mono process, hold a
 * loopback port, or hold the file's lock or read-only attribute.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ProjectLib;
using ProjectManagerUI.Properties;
using Xunit;

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// The main window's jobs, driven through ProjectMainForm's own handlers on a file of its own.
    /// Modal dialogs are answered from a timer that ticks inside their message loop.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Set by Open or by the test itself, and replaced when a test reopens the form; null when
        /// no form was made.
        /// </summary>
        private ProjectMainForm _form;
        private string _file;

        public MainFormTests()
        {
            Settings.Default.Reset();
            Update.Default.Reset();
            // The version check is switched off and saved before any form in the test is created.
            Update.Default.EnableVersionCheck = false;
            Update.Default.Save();
        }

        public void Dispose()
        {
            if (_form != null && !_form.IsDisposed)
            {
                // The form is closed inside Answer, so any dialog shown while closing is answered.
                Answer(() => _form.Close());
                _form.Dispose();
            }
            Settings.Default.Reset();
            Update.Default.Reset();
        }

        /// <summary>
        /// Default Project: Design (tag phase1, due in 3 days: "Sketch pages" 4 urgent, "Review" 1,
        /// "Pick colours" -4, "Write copy" done), Build (phase2, in 10 days, label backend: "Set up
        /// server" backend), an archived milestone, an archived project and a note "Kickoff".
        /// </summary>
        private static void Fill(ProjectManager m)
        {
            Project p = m.CurrentProject;
            // The archived project keeps the project combo to one entry until archived projects
            // are shown.
            m.AddProject("Old", m.DefaultUser).Archived = true;
            ProjectLib.Label urgent = m.AddLabel("urgent");
            ProjectLib.Label backend = m.AddLabel("backend");
            Milestone design = p.AddMilestone("Design", DateTime.Today.AddDays(3));
            design.Tag = "phase1";
            Milestone build = p.AddMilestone("Build", DateTime.Today.AddDays(10));
            build.Tag = "phase2";
            build.AddLabel(backend);
            // The archived milestone leaves two milestones listed, and three with the archived
            // view on.
            p.AddMilestone("Later", DateTime.Today.AddDays(20)).Archived = true;
            Task sketch = design.AddTask("Sketch pages", m.DefaultUser);
            // Sketch pages gets rating 4, Review 1 and Pick colours -4, and Write copy is
            // completed; the rating colour and smart rating tests use these values.
            sketch.Rating = 4;
            sketch.AddLabel(urgent);
            design.AddTask("Review", m.DefaultUser).Rating = 1;
            design.AddTask("Pick colours", m.DefaultUser).Rating = -4;
            design.AddTask("Write copy", m.DefaultUser).Completed = true;
            build.AddTask("Set up server", m.DefaultUser).AddLabel(backend);
            foreach (Milestone ms in p.Milestones.Values)
                foreach (Task t in ms.TaskList.Values)
                    t.Complexity = m.Complexities.GetLeastComplex();
            p.AddNote("Kickoff", "Meeting notes");
        }

        private void Open()
        {
            _file = TestHelper.NewProjectFile(Fill);
            _form = TestHelper.CreateMainForm(_file);
        }

        /// <summary>
        /// Read from the form on each use, since tests replace _form.
        /// </summary>
        private ProjectManager Manager => Get<ProjectManager>("_manager");

        private T Get<T>(string field) => TestHelper.Get<T>(_form, field);

        private object Call(string method, params object[] args) => TestHelper.Call(_form, method, args);

        private void Click(string handler) => TestHelper.Click(_form, handler);

        /// <summary>
        /// First throws when no milestone of the current project has the name.
        /// </summary>
        private Milestone Milestone(string name) => Manager.CurrentProject.Milestones.Values.First(m => m.Name == name);

        private string[] Texts(string listView) => Get<ListView>(listView).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>
        /// Milestone rows are keyed by their Id strings.
        /// </summary>
        private void SelectMilestone(string name) => Get<ListView>("milestoneListView1").Items[Milestone(name).Id.ToString()].Selected = true;

        private void SelectNote()
        {
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPageNotes");
            // Deselecting first makes the note go through a selection change even if it was
            // already selected.
            Get<ListView>("listViewNotes").Items[0].Selected = false;
            Get<ListView>("listViewNotes").Items[0].Selected = true;
        }

        private string SavedName(string file)
        {
            // A separate store reads the saved file, independent of the form, and finds the
            // current project by its Id.
            FileProjectStore store = new FileProjectStore();
            store.Source = file;
            return store.LoadProject().Projects[Manager.CurrentProject.Id].ProjectName;
        }

        /// <summary>
        /// Runs action, answering each modal dialog: a message box with button (or its first one),
        /// Mono's file dialog with path (Cancel when null). Returns "file:" and a file dialog's
        /// title, or a message box's caption "|" text.
        /// </summary>
        private static List<string> Answer(Action action, DialogResult button = DialogResult.OK, string path = null)
        {
            List<string> shown = new List<string>();
            // No dialog callback is passed; message boxes are recorded as caption "|" text.
            TestHelper.Run<Form>(action, null, button, shown, "{0}|{1}", path);
            return shown;
        }

        [Fact]
        public void StartWithoutFileOffersANewFileAndOpensOnADefaultProjectAsPersonal()
        {
            // The folder is named by a new GUID and is not created, so the file is missing.
            string missing = Path.Combine(Path.GetTempPath(), "pmtest-" + Guid.NewGuid().ToString("N"), "projects.pmd");
            List<string> shown = Answer(() => _form = TestHelper.CreateMainForm(missing));

            Assert.Contains("file:Create New Project File", shown);
            Assert.Equal("Default Project", Manager.CurrentProject.ProjectName);
            Assert.Same(Manager.CurrentProject, Get<ToolStripComboBox>("toolStripComboBoxProjects").SelectedItem);
            // There is no license: the title ends in Personal, every licensed menu and toolbar
            // item is hidden, and the pro version item is shown.
            Assert.Null(ProjectMainForm.License);
            Assert.EndsWith("Personal", _form.Text);
            foreach (string licensed in new[] { "reportsToolStripMenuItem", "importToolStripMenuItem", "toolStripMenuItemExport",
                "clockInToolStripMenuItem", "globalClockOutToolStripMenuItem", "toolStripButtonClockIn", "toolStripButtonProjectClockInOut" })
                Assert.False(Get<ToolStripItem>(licensed).Available, licensed);
            Assert.True(Get<ToolStripItem>("checkOutProVersionToolStripMenuItem").Available);
        }

        [Fact]
        public void PlugInsComeFromTheProgramsFolderPastALibraryThatDoesNotLoad()
        {
            string file = TestHelper.NewProjectFile();
            string native = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "native.dll");
            // A file that is not a .NET library is written beside the test assembly, so plug-in
            // loading meets one that fails to load.
            File.WriteAllText(native, "not a .NET library");
            string current = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetDirectoryName(file));     // started from the project's folder
            try
            {
                _form = TestHelper.CreateMainForm(file);
            }
            finally
            {
                // The current directory is restored and the fake library deleted even if creating
                // the form throws.
                Directory.SetCurrentDirectory(current);
                File.Delete(native);
            }
            // Despite the bad library, the import menu has two items and the reports menu has
            // some.
            Assert.Equal(2, Get<ToolStripMenuItem>("importToolStripMenuItem").DropDownItems.Count);
            Assert.NotEmpty(Get<ToolStripMenuItem>("reportsToolStripMenuItem").DropDownItems);
        }

        [Fact]
        public void AnErrorInAListHandlerReachesTheProgram()
        {
            Open();
            ListView tasks = Get<ListView>("listViewTasks");
            tasks.KeyDown += delegate { throw new InvalidOperationException("handler"); };
            object[] key = { Message.Create(tasks.Handle, 0x100, (IntPtr)Keys.A, IntPtr.Zero) };    // WM_KEYDOWN
            // WndProc is invoked by reflection, so an exception from the KeyDown handler arrives
            // wrapped in TargetInvocationException; the inner message proves the handler's error
            // was not swallowed.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() =>
                typeof(DordeLor.AutoListView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tasks, key));
            Assert.Equal("handler", e.InnerException.Message);
        }

        [Fact]
        public void ASecondStartWhileOneRunsOpensNoSecondWindow()
        {
            // While a listener holds loopback port 48732, Run returns false and disposes the
            // second form.
            TcpListener running = new TcpListener(IPAddress.Loopback, 48732);
            running.Start();
            Form second = new Form();
            try
            {
                Assert.False(SingleInstance.SingleApplication.Run(second));
                Assert.True(second.IsDisposed);
            }
            finally
            {
                running.Stop();
            }

            Form first = new Form();
            // With the port free again, Run shows the form; its Shown handler closes it at once,
            // and Run returns true.
            first.Shown += delegate { first.Close(); };
            Assert.True(SingleInstance.SingleApplication.Run(first));
        }

        [Fact]
        public void OpensTheFileOnItsProjectMilestonesCalendarTasksAndNotes()
        {
            Open();

            Assert.Equal(new[] { "Default Project" }, Get<ToolStripComboBox>("toolStripComboBoxProjects").Items.Cast<Project>().Select(p => p.ProjectName));
            // Two milestones are listed, since Later is archived.
            Assert.Equal(2, Get<ListView>("milestoneListView1").Items.Count);
            Assert.Contains(Milestone("Build").Due, Get<MonthCalendar>("monthCalendarMilestones").BoldedDates);
            Assert.Same(Milestone("Design"), Manager.CurrentMilestone);
            ListView tasks = Get<ListView>("listViewTasks");
            // Three tasks are still to do (Sketch pages, Review, Pick colours) and one, Write
            // copy, is completed; each header shows its count.
            Assert.Equal("Still to Do (3)", tasks.Groups[0].Header);
            Assert.Equal("Completed (1)", tasks.Groups[1].Header);
            ListViewItem sketch = tasks.Items.Cast<ListViewItem>().First(i => i.Text == "Sketch pages");
            // Column 1 holds the labels and column 2 the rating's name: 4 shows as Highest.
            Assert.Equal(new[] { "urgent", "Highest" }, new[] { sketch.SubItems[1].Text, sketch.SubItems[2].Text });
            Assert.True(tasks.Items.Cast<ListViewItem>().Single(i => i.Checked).Group == tasks.Groups[1]);

            sketch.Selected = true;
            Get<TextBox>("textBoxTaskNotes").Text = "first";
            // Typing in the notes box updates the selected task at once.
            Assert.Equal("first", Manager.CurrentTask.Notes);
            Assert.Equal("4", Get<System.Windows.Forms.Label>("labelRating").Text);

            DateTime due = Milestone("Build").Due.Date;
            // Picking Build's due date in the calendar makes Build current and lists only its
            // task.
            Call("monthCalendarMilestones_DateSelected", _form, new DateRangeEventArgs(due, due));
            Assert.Same(Milestone("Build"), Manager.CurrentMilestone);
            Assert.Equal(new[] { "Set up server" }, Texts("listViewTasks"));
        }

        [Fact]
        public void NotesAreSelectedAndEditedInPlace()
        {
            Open();
            ListView notes = Get<ListView>("listViewNotes");
            Assert.Equal("Kickoff", notes.Items[0].SubItems[1].Text);

            SelectNote();
            Assert.Equal("Meeting notes", Get<TextBox>("textBoxNote").Text);
            Get<TextBox>("textBoxNoteName").Text = "Plan";
            Get<TextBox>("textBoxNote").Text = "Agenda";

            Assert.Equal("Plan", Manager.CurrentNote.Name);
            Assert.Equal("Agenda", Manager.CurrentNote.Description);
            Assert.Equal("Plan", notes.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void CheckingATaskMovesItBetweenStillToDoAndCompleted()
        {
            Open();
            ListView tasks = Get<ListView>("listViewTasks");
            Task review = Milestone("Design").TaskList.Values.First(t => t.TaskName == "Review");

            // Checking moves the task into the Completed group and raises the header count to 2;
            // unchecking moves it back.
            tasks.Items[review.Id.ToString()].Checked = true;
            Assert.True(review.Completed);
            Assert.Same(tasks.Groups[1], tasks.Items[review.Id.ToString()].Group);
            Assert.Equal("Completed (2)", tasks.Groups[1].Header);

            tasks.Items[review.Id.ToString()].Checked = false;
            Assert.False(review.Completed);
            Assert.Same(tasks.Groups[0], tasks.Items[review.Id.ToString()].Group);
        }

        [Theory]
        [InlineData("Sketch pages", "HighestRatingColor")]
        [InlineData("Review", "HighRatingColor")]
        [InlineData("Pick colours", "LowestRatingColor")]
        [InlineData("Write copy", null)]
        public void RatingCellsTakeTheirRatingsColour(string task, string setting)
        {
            Open();
            ListView tasks = Get<ListView>("listViewTasks");
            ListViewItem item = tasks.Items.Cast<ListViewItem>().First(i => i.Text == task);
            // The handler draws into a small bitmap, and the test checks the back colour it sets
            // on the rating cell.
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bitmap))
                Call("listViewTasks_DrawSubItem", tasks, new DrawListViewSubItemEventArgs(g, Rectangle.Empty, item, item.SubItems[2],
                    item.Index, 2, tasks.Columns[2], ListViewItemStates.Default));

            // Write copy is completed, so its cell is WhiteSmoke; the others take the colour
            // stored in their rating's setting.
            Color expected = setting == null ? Color.WhiteSmoke : (Color)Settings.Default[setting];
            Assert.Equal(expected.ToArgb(), item.SubItems[2].BackColor.ToArgb());
        }

        [Fact]
        public void SummaryAndCalendarHideAndShow()
        {
            Open();
            Call("linkLabelHideSummary_LinkClicked", _form, null);
            Call("linkLabel1_LinkClicked", _form, null);

            Assert.False(Get<GroupBox>("groupBoxTaskSummary").Visible);
            Assert.Equal("Show Summary", Get<LinkLabel>("linkLabelHideSummary").Text);
            Assert.False(Get<MonthCalendar>("monthCalendarMilestones").Visible);
            Assert.Equal("Show Calendar", Get<LinkLabel>("linkLabelShowCalendar").Text);

            // Each click toggles the calendar, so the second click shows it again.
            Call("linkLabel1_LinkClicked", _form, null);
            Assert.True(Get<MonthCalendar>("monthCalendarMilestones").Visible);
        }

        [Fact]
        public void FiltersNarrowAndArchivedWidenTheLists()
        {
            Open();
            // The phase2 tag leaves only Build; index 0 clears the tag filter.
            Get<ToolStripComboBox>("toolStripComboBoxTagFilter").SelectedItem = "phase2";
            Assert.Equal(new[] { "Build" }, Get<ListView>("milestoneListView1").Items.Cast<ListViewItem>().Select(i => ((Milestone)i.Tag).Name));
            Get<ToolStripComboBox>("toolStripComboBoxTagFilter").SelectedIndex = 0;

            ToolStripComboBox labels = Get<ToolStripComboBox>("comboBoxMilestoneLabels");
            // Only Build carries the backend label.
            labels.SelectedItem = labels.Items.OfType<ProjectLib.Label>().First(l => l.Name == "backend");
            Assert.Single(Get<ListView>("milestoneListView1").Items);
            labels.SelectedIndex = 0;

            SelectMilestone("Design");
            ToolStripComboBox taskLabels = Get<ToolStripComboBox>("comboBoxTaskLabels");
            taskLabels.SelectedItem = taskLabels.Items.OfType<ProjectLib.Label>().First(l => l.Name == "urgent");
            Assert.Equal(new[] { "Sketch pages" }, Texts("listViewTasks"));

            // Archived milestones add Later (three in all); archived projects add Old (two in
            // all).
            Get<ToolStripMenuItem>("viewArchivedToolStripMenuItem").Checked = true;
            Assert.Equal(3, Get<ListView>("milestoneListView1").Items.Count);
            Get<ToolStripMenuItem>("viewArchivedProjectsToolStripMenuItem").Checked = true;
            Assert.Equal(2, Get<ToolStripComboBox>("toolStripComboBoxProjects").Items.Count);
        }

        /// <summary>
        /// In these cases, a rating of 5 raised with smart rating on moves Build's task to Design,
        /// which is due earlier, and resets its rating to 0. With smart rating off it stays in
        /// Build at 6. A rating of -5 lowered moves Design's task to Build at 0. Design has no
        /// earlier milestone, so its raised task stays there at 6.
        /// </summary>
        [Theory]
        [InlineData("Build", "increaseRatingOperation", 5, true, "Design", 0)]
        [InlineData("Build", "increaseRatingOperation", 5, false, "Build", 6)]
        [InlineData("Design", "decreaseRatingOperation", -5, true, "Build", 0)]
        [InlineData("Design", "increaseRatingOperation", 5, true, "Design", 6)]
        public void SmartRatingMovesATaskPastItsThresholdToTheNextMilestone(string from, string operation, int rating, bool smart, string to, int after)
        {
            // Saved before Open, so the new form reads it.
            Settings.Default.SmartRatingEnabled = smart;
            Settings.Default.Save();
            Open();
            SelectMilestone(from);
            Task task = Milestone(from).TaskList.Values.First();
            task.Rating = rating;
            Get<ListView>("listViewTasks").Items[task.Id.ToString()].Selected = true;

            Call(operation);

            Assert.True(Milestone(to).TaskList.ContainsKey(task.Id));
            Assert.Equal(after, task.Rating);
        }

        [Fact]
        public void SelectedAndIncompleteTasksMoveToAnotherMilestone()
        {
            Open();
            ListView tasks = Get<ListView>("listViewTasks");
            tasks.SelectedItems.Clear();
            tasks.Items.Cast<ListViewItem>().First(i => i.Text == "Review").Selected = true;
            ToolStripComboBox target = Get<ToolStripComboBox>("toolStripComboBoxMoveMilestones");
            target.SelectedItem = Milestone("Design");      // its own milestone: it stays
            Click("moveSelectedToolStripMenuItem_Click");
            Assert.Equal(4, Milestone("Design").TaskList.Count);

            tasks.Items.Cast<ListViewItem>().First(i => i.Text == "Review").Selected = true;
            target.SelectedItem = Milestone("Build");

            Click("moveSelectedToolStripMenuItem_Click");
            // Review has moved and joined Set up server.
            Assert.Equal(new[] { "Review", "Set up server" }, Milestone("Build").TaskList.Values.Select(t => t.TaskName).OrderBy(n => n));

            SelectMilestone("Design");
            target.SelectedItem = Milestone("Build");
            // The incomplete Sketch pages and Pick colours move to Build, making four tasks there;
            // the completed Write copy stays.
            Click("moveIncompleteToolStripMenuItem_Click");
            Assert.Equal(new[] { "Write copy" }, Milestone("Design").TaskList.Values.Select(t => t.TaskName));
            Assert.Equal(4, Milestone("Build").TaskList.Count);
        }

        [Theory]
        [InlineData("trashCompletedTasksOperation")]
        [InlineData("deleteTaskOperation")]
        [InlineData("deleteMilestoneOperation")]
        [InlineData("deleteProjectOperation")]
        [InlineData("deleteNoteOperation")]
        public void DeletingWaitsForItsConfirmation(string operation)
        {
            Open();
            // A note is selected so the note delete has a current note to act on.
            SelectNote();
            // Both task operations are counted on Design: trashing removes its one completed task,
            // and deleting removes one task.
            Func<int> count = () => operation == "deleteProjectOperation" ? Manager.Projects.Count
                : operation == "deleteMilestoneOperation" ? Manager.CurrentProject.Milestones.Count
                : operation == "deleteNoteOperation" ? Manager.CurrentProject.Notes.Count
                : Milestone("Design").TaskList.Count;
            int before = count();

            // Cancel answers the single confirmation and nothing is removed; OK removes exactly
            // one.
            Assert.Single(Answer(() => Call(operation), DialogResult.Cancel));
            Assert.Equal(before, count());
            Answer(() => Call(operation), DialogResult.OK);
            Assert.Equal(before - 1, count());
        }

        [Fact]
        public void MilestoneAndTaskAreCopiedToTheClipboard()
        {
            Open();
            Click("copyToClipboardToolStripMenuItem_Click");
            // The milestone text starts with its tag in brackets and its name, and includes its
            // tasks.
            Assert.StartsWith("Milestone: [phase1] Design", Clipboard.GetText());
            Assert.Contains("Sketch pages", Clipboard.GetText());

            Click("copyToClipboardToolStripMenuItem1_Click");
            Assert.StartsWith("Task: " + Manager.CurrentTask.TaskName, Clipboard.GetText());
        }

        [Fact]
        public void SaveSaveAsOpenAndNew()
        {
            Open();
            // The name is changed through the text box, then saved and read back with a separate
            // store.
            Get<TextBox>("textBoxProjectName").Text = "Renamed";
            Click("saveProjectToolStripMenuItem_Click");
            Assert.Equal("Renamed", SavedName(_file));

            string copy = Path.Combine(Path.GetDirectoryName(_file), "copy.pmd");
            Answer(() => Click("saveAsToolStripMenuItem_Click"), path: copy);
            Assert.Equal("Renamed", SavedName(copy));
            // Save As also switches the form's file name to the copy.
            Assert.Equal(copy, Get<string>("_filename"));

            Answer(() => Click("openToolStripMenuItem_Click"), path: _file);
            Assert.Equal(_file, Get<string>("_filename"));

            string fresh = Path.Combine(Path.GetDirectoryName(_file), "new.pmd");
            // New creates the file with a Default Project, and the lock beside the previously
            // opened file is gone.
            Answer(() => Click("newToolStripMenuItem_Click"), path: fresh);
            Assert.Equal("Default Project", Manager.CurrentProject.ProjectName);
            Assert.Equal("Default Project", SavedName(fresh));
            Assert.False(File.Exists(_file + ".lck"));
        }

        [Fact]
        public void ASaveThatFailsIsReported()
        {
            Open();
            File.SetAttributes(_file, FileAttributes.ReadOnly);     // made read-only after it was opened
            try
            {
                // Exactly one message box is shown, captioned Save.
                Assert.Equal(new[] { "Save|Project Manager data file is Read-Only." }, Answer(() => Click("saveProjectToolStripMenuItem_Click")));
            }
            finally
            {
                File.SetAttributes(_file, FileAttributes.Normal);
            }
        }

        [Fact]
        public void AutoSaveRunsOnItsTimer()
        {
            Open();
            Manager.CurrentProject.ProjectName = "Ticked";
            // The timer's handler is called directly instead of waiting for the timer.
            Click("timerAutoSave_Tick");
            Assert.Equal("Ticked", SavedName(_file));
        }

        [Fact]
        public void LayoutIsKeptOnCloseAndRestoredOnStart()
        {
            Open();
            // Size, a column width and the hidden summary and calendar are kept on close; a new
            // form on the same file restores them.
            _form.Size = new Size(820, 610);
            Get<ColumnHeader>("columnHeaderTask").Width = 123;
            Call("linkLabelHideSummary_LinkClicked", _form, null);
            Call("linkLabel1_LinkClicked", _form, null);
            Answer(() => _form.Close());

            _form = TestHelper.CreateMainForm(_file);
            Assert.Equal(new Size(820, 610), _form.Size);
            Assert.Equal(123, Get<ColumnHeader>("columnHeaderTask").Width);
            Assert.False(Get<GroupBox>("groupBoxTaskSummary").Visible);
            Assert.False(Get<MonthCalendar>("monthCalendarMilestones").Visible);
        }

        [Fact]
        public void DroppingAFileOpensItAndDroppingTextMakesANote()
        {
            Open();
            // A second file whose project is named Dropped; dropping it as a file list opens it.
            string other = TestHelper.NewProjectFile(m => m.CurrentProject.ProjectName = "Dropped");
            DataObject files = new DataObject();
            files.SetFileDropList(new StringCollection { other });
            Call("ProjectMainForm_DragDrop", _form, new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("Dropped", Manager.CurrentProject.ProjectName);

            // Dropped text becomes the current note's description, and the Notes tab is shown.
            Call("ProjectMainForm_DragDrop", _form, new DragEventArgs(new DataObject(DataFormats.Text, "dropped text"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("dropped text", Manager.CurrentNote.Description);
            Assert.Same(Get<TabPage>("tabPageNotes"), Get<TabControl>("tabControl1").SelectedTab);

            Manager.CurrentProject = null;      // with no project there is nowhere to put a note
            Call("ProjectMainForm_DragDrop", _form, new DragEventArgs(new DataObject(DataFormats.Text, "more text"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Null(Manager.CurrentNote);
        }

        [Fact]
        public void ALockedFileOpensReadOnlyUntilItsLockIsReleased()
        {
            // written by an older program, so it is brought up to date once it can be saved
            _file = TestHelper.NewProjectFile(m =>
            {
                Fill(m);
                // The private _lastUpdateVersion is set to an old value so the saved file counts
                // as needing an update.
                typeof(ProjectManager).GetField("_lastUpdateVersion", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, "0.0.0.1");
            });
            FileProjectStore holder = new FileProjectStore();
            holder.Source = _file;
            holder.LoadProject();   // takes the .lck

            // The form reports the file as locked or read-only and opens it read only with saving
            // disabled, and it is not updated.
            List<string> shown = Answer(() => _form = TestHelper.CreateMainForm(_file));
            Assert.Contains(shown, s => s.StartsWith("Locked or Read-Only File"));
            Assert.EndsWith("Read Only", Get<ToolStripStatusLabel>("toolStripStatusLabelFile").Text);
            Assert.False(Get<ToolStripMenuItem>("saveProjectToolStripMenuItem").Enabled);
            Assert.True(Get<ToolStripMenuItem>("refreshToolStripMenuItem").Enabled);
            Assert.True(Manager.NeedsUpdating());

            // Refresh reloads the file: the two milestones are still listed.
            Click("refreshToolStripMenuItem_Click");
            Assert.Equal(2, Get<ListView>("milestoneListView1").Items.Count);
            shown = Answer(() => Click("seeLockInformationToolStripMenuItem_Click"));
            // The lock information names this host.
            Assert.Contains(Dns.GetHostName(), shown.Single());

            // Releasing the lock switches to Edit Mode, frees the holder's lock and brings the
            // file up to date.
            Answer(() => Click("releaseLockToolStripMenuItem_Click"));
            Assert.EndsWith("Edit Mode", Get<ToolStripStatusLabel>("toolStripStatusLabelFile").Text);
            Assert.False(holder.HasLock());
            Assert.False(Manager.NeedsUpdating());
        }

        [Fact]
        public void SaveAsFromALockedFileSavesItsProjectsToTheNewFile()
        {
            _file = TestHelper.NewProjectFile(Fill);
            FileProjectStore holder = new FileProjectStore();
            holder.Source = _file;
            holder.LoadProject();   // takes the .lck
            Answer(() => _form = TestHelper.CreateMainForm(_file));

            string copy = Path.Combine(Path.GetDirectoryName(_file), "copy.pmd");
            // Saving the locked file's projects to a new file puts the form in Edit Mode on the
            // copy with both milestones.
            Answer(() => Click("saveAsToolStripMenuItem_Click"), path: copy);
            Assert.EndsWith("Edit Mode", Get<ToolStripStatusLabel>("toolStripStatusLabelFile").Text);
            Assert.Equal(2, Get<ListView>("milestoneListView1").Items.Count);
        }

        [Fact]
        public void AReadOnlyFileOpensReadOnly()
        {
            _file = TestHelper.NewProjectFile(Fill);
            File.SetAttributes(_file, FileAttributes.ReadOnly);
            try
            {
                List<string> shown = Answer(() => _form = TestHelper.CreateMainForm(_file));
                Assert.Contains(shown, s => s.StartsWith("Locked or Read-Only File"));
                Assert.EndsWith("Read Only", Get<ToolStripStatusLabel>("toolStripStatusLabelFile").Text);
            }
            finally
            {
                // The attribute is cleared even if an assertion fails.
                File.SetAttributes(_file, FileAttributes.Normal);
            }
        }

        // the built program, copied to dir, with a HOME of its own
        private static Process StartProgram(string dir, string home, string file)
        {
            // The exe is started with mono, with the file path quoted as its argument and in the
            // copied folder.
            ProcessStartInfo info = new ProcessStartInfo("mono", "ProjectManagerUI.exe \"" + file + "\"");
            info.WorkingDirectory = dir;
            info.UseShellExecute = false;
            // HOME is pointed at the test's folder so user.config is written there.
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static bool WindowShown(string title)
        {
            // xdotool prints the ids of windows whose name matches; any output means the window is
            // shown.
            Process search = Process.Start(new ProcessStartInfo("xdotool", "search --name \"" + title + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string found = search.StandardOutput.ReadToEnd();
            search.WaitForExit();
            return found.Trim().Length > 0;
        }

        [Fact]
        public void TheLanguageSettingShowsTheDictionarysTerms()
        {
            // the program reads dictionary.xml beside its exe, so this runs the exe itself
            string dir = Path.Combine(Path.GetTempPath(), "pmtest-" + Guid.NewGuid().ToString("N"));
            string home = Path.Combine(dir, "home");
            Directory.CreateDirectory(home);
            foreach (string name in new[] { "ProjectManagerUI.exe", "CyteBex.dll", "DordeLor.dll", "MiroZa.dll", "ProjectLib.dll",
                "ProjectControls.dll", "ProjectBasicReports.dll", "dictionary.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(dir, name));
            _file = TestHelper.NewProjectFile();

            // the first start saves its settings file (the version check date) under home
            Process program = StartProgram(dir, home, _file);
            // Waits up to 30 seconds for a user.config that has its closing tag, then kills the
            // program.
            Assert.True(TestHelper.WaitFor(() => Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Any(f => File.ReadAllText(f).Contains("</configuration>")), 30000));
            program.Kill();
            program.WaitForExit();
            // The killed program leaves its lock file, which would block the next start.
            File.Delete(_file + ".lck");
            string path = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
            XDocument config = XDocument.Load(path);
            // A section for the application's Settings is added with the same type as the first
            // one, then a Language setting of es.
            XElement section = config.Descendants("section").First();
            section.AddAfterSelf(new XElement(section.Name, new XAttribute("name", "ProjectManagerUI.Properties.Settings"),
                new XAttribute("type", section.Attribute("type").Value)));
            config.Descendants("userSettings").Single().Add(new XElement("ProjectManagerUI.Properties.Settings",
                new XElement("setting", new XAttribute("name", "Language"), new XAttribute("serializeAs", "String"), new XElement("value", "es"))));
            config.Save(path);

            program = StartProgram(dir, home, _file);
            try
            {
                // The window title must appear with the es terms from dictionary.xml, still ending
                // in Personal.
                Assert.True(TestHelper.WaitFor(() => WindowShown("Administrador de proyectos .NET Personal"), 30000));
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
            }
        }
    }
}
