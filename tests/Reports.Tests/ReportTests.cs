/*
 * Tests the report plugins in the assembly that holds TaskReportOptionsForm. Each report is found
 * by reflection, rendered onto a ReportSurfaceControl inside a tab page of a visible host form or
 * in a ReportRenderForm, and checked for its list rows, group headers, status total, exports, cost
 * totals, bulk changes, signals and close behaviour. xUnit makes a new ReportTests instance for
 * each test, so each test starts from a fresh ProjectManager, host form, Recorder and temporary
 * directory, all built in the constructor and torn down in Dispose. Tests that need dialogs
 * answered create a Dialogs object: they set its Other callback and SavePath, then compare its
 * Shown list. Parallel test runs are switched off for the assembly, so forms, the clipboard and
 * Dialogs objects are used by one test at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProjectBasicReports;
using ProjectControls;
using ProjectLib;
using TSSubscriber;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reports.Tests
{
    /// <summary>
    /// Collects every signal a report raises as a type/data pair, in arrival order, so tests can
    /// count the signals and compare them.
    /// </summary>
    class Recorder : ISubscriber
    {
        /// <summary>
        /// Starts empty for each test instance, so a count of signals covers only what that test
        /// did.
        /// </summary>
        public readonly List<KeyValuePair<Type, object>> Signals = new List<KeyValuePair<Type, object>>();

        /// <summary>
        /// Ignores the sender and keeps only the type and data, which is all the assertions
        /// compare.
        /// </summary>
        public void Signal(object sender, Type type, object data)
        {
            Signals.Add(new KeyValuePair<Type, object>(type, data));
        }
    }

    /// <summary>
    /// Drives the reports as item_Report_Click does (behind its licence check): a new instance
    /// from ProjectBasicReports.dll, a subscriber, a surface in a tab page or window, Report().
    /// Project "Alpha" (current) holds Write (overdue, Red), Test (due next January, Red and
    /// Blue) and Ship (completed); project "Other" holds an overdue task no report may show.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Built per test instance, so no project, task or label carries over between tests.
        /// </summary>
        readonly ProjectManager _manager = new ProjectManager();
        readonly User _user;
        readonly Project _project;
        readonly Milestone _m1, _m2;
        readonly Task _write, _test, _ship;
        readonly ProjectLib.Label _red, _blue;
        readonly Form _host = new Form();
        readonly TabControl _tabs = new TabControl();
        readonly Recorder _recorder = new Recorder();
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own
        /// directory under the temp path for exported files.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            _user = _manager.AddUser("Doe", "Jane");
            _user.Cost = 10;
            Project other = _manager.AddProject("Other", _user);
            // Due nine days ago, so it is overdue; the Alpha reports must leave it out, and the
            // rerun test expects to see it after switching to Other.
            other.AddMilestone("O1", DateTime.Today).AddTask("Elsewhere", _user).Due = DateTime.Today.AddDays(-9);
            _project = _manager.AddProject("Alpha", _user);
            _red = _manager.AddLabel("Red");
            _blue = _manager.AddLabel("Blue");
            _m1 = _project.AddMilestone("M1", DateTime.Today.AddDays(10));
            _m2 = _project.AddMilestone("M2", DateTime.Today.AddDays(20));
            // Due three days ago and open, so it is the only overdue task; Ship is past due too
            // but completed.
            _write = NewTask("Write", DateTime.Today.AddDays(-3), 5, "K-1", 2);
            _write.AddLabel(_red);
            // January 5 of next year is always in the future, whatever today is, so Test is never
            // overdue and sorts last by due date.
            _test = NewTask("Test", new DateTime(DateTime.Today.Year + 1, 1, 5), 10, "K-2", 2);
            _test.UseManualEstimate = true;
            _test.ManualEstimate = TimeSpan.FromHours(2);
            _test.AddLabel(_red);
            _test.AddLabel(_blue);
            // Due yesterday, so in due-date order Write (-3), Ship (-1) and Test (next year) give
            // the row order the list tests expect.
            _ship = NewTask("Ship", DateTime.Today.AddDays(-1), 5, "S-1", 3);
            _ship.Completed = true;
            _tabs.Dock = DockStyle.Fill;
            _host.Controls.Add(_tabs);
            // Shown before any report renders, so each tab page and its list view belong to a
            // visible window when they are filled and selected.
            _host.Show();
            Directory.CreateDirectory(_dir);
        }

        /// <summary>
        /// Puts every task in milestone M1 with the same user; the complexity is picked by index
        /// from the manager's Complexities list.
        /// </summary>
        Task NewTask(string name, DateTime due, int rating, string key, int complexity)
        {
            Task t = _m1.AddTask(name, _user);
            t.Due = due;
            t.Rating = rating;
            t.Key = key;
            t.Complexity = _manager.Complexities[complexity];
            return t;
        }

        /// <summary>
        /// Disposing the host form also disposes the tab control and its pages; the directory is
        /// deleted with everything exported into it.
        /// </summary>
        public void Dispose()
        {
            _host.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Matches the interface by its name string, builds one throwaway instance per candidate to
        /// read ReportName, then returns a second, new instance of the matching type; an unknown
        /// name throws ArgumentException carrying that name.
        /// </summary>
        static IProjectReport Create(string name)
        {
            foreach (Type t in typeof(TaskReportOptionsForm).Assembly.GetTypes())
            {
                if (null != t.GetInterface("IProjectReport") && ((IProjectReport)Activator.CreateInstance(t)).ReportName == name)
                    return (IProjectReport)Activator.CreateInstance(t);
            }
            throw new ArgumentException(name);
        }

        /// <summary>
        /// Subscribes the recorder before Report() so signals from rendering and later clicks reach
        /// it. The page's CloseTab removes it from the tabs, which the close test relies on.
        /// Report() must return true before the page is added and selected.
        /// </summary>
        ReportSurfaceControl ShowInTab(IProjectReport report)
        {
            report.Subscribe(_recorder);
            report.RenderType = ReportRenderType.RenderAsTab;
            ReportRenderTabPage page = new ReportRenderTabPage();
            page.Text = report.ReportName;
            page.CloseTab += (s, e) => _tabs.TabPages.Remove(page);
            page.ReportSurfaceControl.Report = report;
            Assert.True(report.Report(_manager, page.ReportSurfaceControl));
            _tabs.TabPages.Add(page);
            _tabs.SelectedTab = page;
            return page.ReportSurfaceControl;
        }

        /// <summary>
        /// The task list report asks for its options in a form before rendering; the callback casts
        /// that form, lets the test fill it, and accepts it with OK. The Dialogs object is disposed
        /// once rendering returns.
        /// </summary>
        ReportSurfaceControl ShowTaskList(Action<TaskReportOptionsForm> options)
        {
            using (Dialogs d = new Dialogs())
            {
                d.Other = f =>
                {
                    options((TaskReportOptionsForm)f);
                    f.DialogResult = DialogResult.OK;
                };
                return ShowInTab(Create("Task List Report"));
            }
        }

        /// <summary>
        /// Single throws unless the report put exactly one ListView on its data panel.
        /// </summary>
        static ListView List(ReportSurfaceControl s)
        {
            return s.PanelReportData.Controls.OfType<ListView>().Single();
        }

        /// <summary>
        /// Item texts in display order, joined by commas; a report with no rows gives an empty
        /// string.
        /// </summary>
        static string Names(ReportSurfaceControl s)
        {
            return string.Join(",", List(s).Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        /// <summary>
        /// Headers of non-empty groups only, in the ListView's group order and joined by "|";
        /// groups left without items are skipped.
        /// </summary>
        static string Groups(ReportSurfaceControl s)
        {
            return string.Join("|", List(s).Groups.Cast<ListViewGroup>().Where(g => g.Items.Count > 0).Select(g => g.Header));
        }

        /// <summary>
        /// Replaces the whole selection: each item whose Tag is one of the tasks is selected and
        /// every other item is deselected.
        /// </summary>
        static void Select(ReportSurfaceControl s, params Task[] tasks)
        {
            foreach (ListViewItem item in List(s).Items)
                item.Selected = tasks.Contains(item.Tag);
        }

        [Fact]
        public void ThePluginScanFindsTheNineReportsAndEachRendersInATab()
        {
            List<string> names = new List<string>();
            foreach (Type t in typeof(TaskReportOptionsForm).Assembly.GetTypes())
            {
                if (null != t.GetInterface("IProjectReport"))
                    names.Add(((IProjectReport)Activator.CreateInstance(t)).ReportName);
            }
            string[] expected = { "Project Actual Cost", "Project Estimated Cost", "Task List Report", "Tasks Completed",
                "Tasks Grouped by Due Date", "Tasks Grouped by Rating", "Tasks Grouped by Tag", "Tasks Incomplete", "Tasks Overdue" };
            // ReportName values are sorted ordinally before comparing, so the order in which
            // GetTypes lists the types does not matter.
            Assert.Equal(expected, names.OrderBy(n => n, StringComparer.Ordinal));
            foreach (string name in expected)
            {
                // This report opens its options form first, so it goes through ShowTaskList with
                // nothing changed.
                if (name == "Task List Report")
                    ShowTaskList(o => { });
                else
                    ShowInTab(Create(name));
            }
            // One tab per report shows that each render succeeded and none replaced another page.
            Assert.Equal(9, _tabs.TabPages.Count);
        }

        [Theory]
        [InlineData("Tasks Completed", "Ship")]
        [InlineData("Tasks Incomplete", "Write,Test")]
        [InlineData("Tasks Overdue", "Write")]
        public void TaskReportsListTheCurrentProjectsMatchingTasksByDueDate(string report, string expected)
        {
            // Incomplete gives "Write,Test" in due order, so the split count 2 means the status
            // strip must read "Total: 2".
            ReportSurfaceControl s = ShowInTab(Create(report));
            Assert.Equal(expected, Names(s));
            Assert.Equal("Total: " + expected.Split(',').Length, s.StatusStripControl.Items[0].Text);
            // Each row's Tag must be the Task itself, and its text must be that task's name.
            Assert.All(List(s).Items.Cast<ListViewItem>(), i => Assert.Equal(i.Text, ((Task)i.Tag).TaskName));
        }

        [Theory]
        [InlineData("Tasks Grouped by Rating", "10 (1)|5 (2)")]
        [InlineData("Tasks Grouped by Tag", "Blue (1)|Red (2)|No Tag (1)")]
        public void GroupedReportsCountTheirGroups(string report, string expected)
        {
            Assert.Equal(expected, Groups(ShowInTab(Create(report))));
        }

        [Fact]
        public void DueDateGroupsRunInDateOrderNotTextOrder()
        {
            ReportSurfaceControl s = ShowInTab(Create("Tasks Grouped by Due Date"));
            // Write (-3 days), Ship (-1 day), Test (next January); the short-date text of Test's
            // date can sort before the others even though it is latest.
            string expected = string.Join("|", new[] { _write, _ship, _test }.Select(t => t.Due.ToShortDateString() + " (1)"));
            Assert.Equal(expected, Groups(s));
        }

        [Theory]
        [InlineData("none", "Write,Ship,Test")]
        [InlineData("completed", "Ship")]
        [InlineData("todo", "Write,Test")]
        [InlineData("name", "Test")]
        [InlineData("key", "Write")]
        [InlineData("due", "Write,Ship")]
        [InlineData("completedOn", "Ship")]
        [InlineData("created", "")]
        [InlineData("rating", "Test")]
        [InlineData("label", "Test")]
        public void TaskListReportFiltersByTheOptionsTheUserEnters(string filter, string expected)
        {
            // Only the values are entered: the form itself must tick each filter's checkbox.
            ReportSurfaceControl s = ShowTaskList(o =>
            {
                // Index 1 of the completed combo keeps completed tasks and index 2 keeps open
                // ones.
                switch (filter)
                {
                    case "completed": o.ComboBoxCompleted.SelectedIndex = 1; break;
                    case "todo": o.ComboBoxCompleted.SelectedIndex = 2; break;
                    case "name": o.NameProperty.Text = "tes"; break;
                    case "key": o.KeyProperty.Text = "K-1"; break;
                    case "due":
                        // Four days back through today covers Write (-3) and Ship (-1) but not
                        // Test.
                        o.DueDateBegin.Value = DateTime.Today.AddDays(-4);
                        o.DueDateEnd.Value = DateTime.Today;
                        break;
                    case "completedOn":
                        o.CompletedDateBegin.Value = DateTime.Today;
                        o.CompletedDateEnd.Value = DateTime.Today;
                        break;
                    case "created":
                        o.CreatedDateBegin.Value = DateTime.Today.AddDays(-10);
                        o.CreatedDateEnd.Value = DateTime.Today.AddDays(-5);
                        break;
                    case "rating":
                        // A range of 6 to 10 keeps Test (10) and drops Write and Ship (5).
                        o.RatingFilterHigh.Value = 10;
                        o.RatingFilterLow.Value = 6;
                        break;
                    case "label": o.listBoxLabels.SelectedItem = _blue; break;
                }
            });
            Assert.Equal(expected, Names(s));
        }

        [Fact]
        public void TaskListReportGroupsByTheChosenPropertyAndCancelShowsNothing()
        {
            ReportSurfaceControl s = ShowTaskList(o => o.ComboBoxGroupBy.SelectedIndex = 1);
            // Index 1 groups by the completed flag: Write and Test under False, Ship under True.
            Assert.Equal("False (2)|True (1)", Groups(s));

            // No Other callback is set here, so the test expects the options form to end without
            // OK; Report then returns false and puts nothing on the surface.
            using (Dialogs d = new Dialogs())
            {
                ReportSurfaceControl surface = new ReportSurfaceControl();
                Assert.False(Create("Task List Report").Report(_manager, surface));
                Assert.Empty(surface.PanelReportData.Controls);
            }
        }

        [Fact]
        public void CompletionDateGroupsKeepOpenTasksApart()
        {
            ReportSurfaceControl s = ShowTaskList(o => o.ComboBoxGroupBy.SelectedIndex = 3);
            // Index 3 groups by completion date; the two open tasks share a group with an empty
            // header, which comes first.
            Assert.Equal(" (2)|" + _ship.CompletedOn.ToShortDateString() + " (1)", Groups(s));
        }

        [Fact]
        public void RefreshReportShowsTaskChanges()
        {
            ReportSurfaceControl incomplete = ShowInTab(Create("Tasks Incomplete"));
            ReportSurfaceControl byRating = ShowInTab(Create("Tasks Grouped by Rating"));
            // Changed after both reports rendered, so only RefreshReport can bring the new values
            // onto the surfaces.
            _write.Completed = true;
            _ship.Rating = 10;
            incomplete.RefreshReport();
            byRating.RefreshReport();
            Assert.Equal("Test", Names(incomplete));
            Assert.Equal("Total: 1", incomplete.StatusStripControl.Items[0].Text);
            // Ship moving to 10 leaves Test and Ship at 10 and Write at 5; the completed Write
            // still counts here because grouping by rating does not filter on completion.
            Assert.Equal("10 (2)|5 (1)", Groups(byRating));
        }

        [Fact]
        public void ExportWritesTheRowsToCsvAndHtml()
        {
            // Embedded quotes must come out doubled inside a quoted CSV field, as the EndsWith
            // check below shows.
            _write.Key = "K \"1\"";
            ReportSurfaceControl s = ShowInTab(Create("Tasks Incomplete"));
            using (Dialogs d = new Dialogs())
            {
                d.SavePath = Path.Combine(_dir, "tasks.csv");
                s.ExportToCSVButton.PerformClick();
                d.SavePath = Path.Combine(_dir, "tasks.html");
                s.ExportToHTMLButton.PerformClick();
                // Each export adds two entries to Shown, so two exports give four.
                Assert.Equal(new[] { "Export Report Results", "Show Report", "Export Report Results", "Show Report" }, d.Shown);
            }
            string[] csv = File.ReadAllLines(Path.Combine(_dir, "tasks.csv"));
            Assert.Equal("Task,Tags,Rating,Completed,Completed On,Due,Time On,Created On,Key", csv[0]);
            // The header plus one line per incomplete row: Write and Test.
            Assert.Equal(3, csv.Length);
            Assert.StartsWith("\"Write\",\"Red\",\"5\",\"False\"", csv[1]);
            Assert.EndsWith(",\"K \"\"1\"\"\"", csv[1]);
            // Labels are joined with ", " in the order they were added to the task.
            Assert.StartsWith("\"Test\",\"Red, Blue\",\"10\"", csv[2]);
            string html = File.ReadAllText(Path.Combine(_dir, "tasks.html"));
            Assert.Contains("Write", html);
            Assert.Contains("Test", html);
            Assert.DoesNotContain("Ship", html);
        }

        [Fact]
        public void ExportOfAnEmptyReportOnlyTellsTheUser()
        {
            // With Ship reopened, the completed report has no rows.
            _ship.Completed = false;
            ReportSurfaceControl s = ShowInTab(Create("Tasks Completed"));
            using (Dialogs d = new Dialogs())
            {
                s.ExportToCSVButton.PerformClick();
                s.ExportToHTMLButton.PerformClick();
                // Each export of an empty report adds one entry with empty text and writes no
                // file.
                Assert.Equal(new[] { "", "" }, d.Shown);
            }
            Assert.Empty(Directory.GetFiles(_dir));
        }

        [Theory]
        [InlineData("Project Estimated Cost", 35)]
        [InlineData("Project Actual Cost", 20)]
        public void CostReportsTotalTheTasksOfOpenMilestones(string report, int total)
        {
            // Estimates at 10 an hour: Write 1h, Test 2h (manual), Ship 0.5h. The actual cost
            // counts clocked time (none here) or, where overridden, the estimate (Test).
            _test.OverrideCalculatedCost = true;
            // Overridden tasks in an archived milestone would add cost if counted, so "Old work"
            // checks that the report skips archived milestones.
            Milestone archived = _project.AddMilestone("Old", DateTime.Today);
            archived.Archived = true;
            Task old = archived.AddTask("Old work", _user);
            old.Complexity = _manager.Complexities[0];
            old.OverrideCalculatedCost = true;

            ReportSurfaceControl s = ShowInTab(Create(report));
            // Cost reports hide the CSV export, so only HTML is written.
            Assert.False(s.ExportToCSVButton.Visible);
            using (Dialogs d = new Dialogs())
            {
                d.SavePath = Path.Combine(_dir, "cost.html");
                s.ExportToHTMLButton.PerformClick();
            }
            string html = File.ReadAllText(Path.Combine(_dir, "cost.html"));
            // Only the text from "Grand Total" onward is searched, so a matching subtotal earlier
            // in the page cannot pass the check; the amount uses the current culture's "N" format.
            string grand = html.Substring(html.IndexOf("Grand Total"));
            Assert.Contains(((decimal)total).ToString("N"), grand);
            Assert.DoesNotContain("Old work", html);
        }

        [Fact]
        public void CostReportsOfNoProjectShowAnEmptyPage()
        {
            _manager.CurrentProject = null;
            ShowInTab(Create("Project Actual Cost"));
            ShowInTab(Create("Project Estimated Cost"));
        }

        [Theory]
        [InlineData("Tasks Grouped by Due Date")]
        [InlineData("Project Estimated Cost")]
        public void ARunAgainOnItsSurfaceReportsTheNewProjectAndAnswersOnce(string name)
        {
            IProjectReport report = Create(name);
            ReportSurfaceControl s = ShowInTab(report);
            // Switches to the project built first, whose only task is Elsewhere.
            _manager.CurrentProject = _manager.GetProjectList().Single(p => p.ProjectName == "Other");
            Assert.True(report.Report(_manager, s));
            if (name == "Tasks Grouped by Due Date")
                Assert.Equal("Elsewhere", Names(s));
            using (Dialogs d = new Dialogs())
            {
                s.ExportToHTMLButton.PerformClick();   // its save dialog cancelled
                // One entry means the export button runs its handler once even after the report
                // was rendered a second time on the same surface.
                Assert.Single(d.Shown);
            }
        }

        [Fact]
        public void ChangeSelectedAppliesDueDateRatingOwnerAndAddedLabels()
        {
            User bob = _manager.AddUser("Roe", "Bob");
            DateTime due = DateTime.Today.AddDays(7);
            ReportSurfaceControl s = ShowInTab(Create("Tasks Incomplete"));
            // Ship stays unselected, so its rating of 5 afterwards shows that only selected rows
            // change.
            Select(s, _write, _test);
            using (Dialogs d = new Dialogs())
            {
                d.Other = f =>
                {
                    // Controls are found by name and each change is enabled by its own checkbox
                    // before its value is set.
                    Find<CheckBox>(f, "checkBoxChangeDueDate").Checked = true;
                    Find<DateTimePicker>(f, "dateTimePickerDueDate").Value = due;
                    Find<CheckBox>(f, "checkBoxChangeRating").Checked = true;
                    Find<NumericUpDown>(f, "numericUpDownRating").Value = 42;
                    Find<CheckBox>(f, "checkBoxChangeOwner").Checked = true;
                    Find<ComboBox>(f, "comboBoxOwner").SelectedItem = bob;
                    Find<CheckBox>(f, "checkBoxChangeLabels").Checked = true;
                    Find<ListBox>(f, "listBoxLabels").SelectedItem = _blue;
                    f.DialogResult = DialogResult.OK;
                };
                s.ButtonChange.PerformClick();
            }
            foreach (Task t in new[] { _write, _test })
            {
                Assert.Equal(due, t.Due.Date);
                Assert.Equal(42, t.Rating);
                Assert.Equal(bob.Id, t.AssignedUserID);
                // Adding Blue gives Write "Red, Blue", and Test, which already had both labels,
                // keeps "Red, Blue" without a repeat.
                Assert.Equal("Red, Blue", t.GetLabelString());
            }
            Assert.Equal(5, _ship.Rating);
            // The whole bulk change raises exactly one signal, keyed by BulkChangeManager.
            Assert.Equal(typeof(BulkChangeManager), _recorder.Signals.Single().Key);
        }

        [Fact]
        public void ChangeSelectedMovesCompletesAndRemovesLabels()
        {
            ReportSurfaceControl s = ShowInTab(Create("Tasks Incomplete"));
            Select(s, _test);
            using (Dialogs d = new Dialogs())
            {
                d.Other = f =>
                {
                    Find<CheckBox>(f, "checkBoxChangeMilestone").Checked = true;
                    Find<ComboBox>(f, "comboBoxMilestone").SelectedItem = _m2;
                    Find<CheckBox>(f, "checkBoxChangeCompleted").Checked = true;
                    Find<CheckBox>(f, "checkBoxCompleted").Checked = true;
                    Find<CheckBox>(f, "checkBoxChangeLabels").Checked = true;
                    Find<CheckBox>(f, "checkBoxRemoveLabels").Checked = true;
                    Find<ListBox>(f, "listBoxLabels").SelectedItem = _red;
                    f.DialogResult = DialogResult.OK;
                };
                s.ButtonChange.PerformClick();
            }
            Assert.Equal(_m2.Id, _test.MilestoneId);
            // After the move the task is keyed by its Id in M2's TaskList and no longer in M1's.
            Assert.Same(_test, _m2.TaskList[_test.Id]);
            Assert.False(_m1.TaskList.ContainsKey(_test.Id));
            Assert.Equal(0, _test.Rating);
            Assert.True(_test.Completed);
            Assert.Equal("Blue", _test.GetLabelString());
            Assert.Single(_recorder.Signals);

            Select(s, _write);      // moved to the milestone it is in: it stays
            using (Dialogs d = new Dialogs())
            {
                d.Other = f =>
                {
                    Find<CheckBox>(f, "checkBoxChangeMilestone").Checked = true;
                    Find<ComboBox>(f, "comboBoxMilestone").SelectedItem = _m1;
                    f.DialogResult = DialogResult.OK;
                };
                s.ButtonChange.PerformClick();
            }
            // Choosing the milestone the task is already in leaves it in M1's TaskList with its
            // rating unchanged.
            Assert.Same(_write, _m1.TaskList[_write.Id]);
            Assert.Equal(5, _write.Rating);
        }

        [Fact]
        public void ChangeSelectedCancelledOrWithNothingSelectedChangesNothing()
        {
            ReportSurfaceControl s = ShowInTab(Create("Tasks Incomplete"));
            using (Dialogs d = new Dialogs())
            {
                // With no row selected, the Change button shows no dialog at all.
                s.ButtonChange.PerformClick();
                Assert.Empty(d.Shown);
                Select(s, _write);
                d.Other = f =>
                {
                    Find<CheckBox>(f, "checkBoxChangeRating").Checked = true;
                    Find<NumericUpDown>(f, "numericUpDownRating").Value = 42;
                    f.DialogResult = DialogResult.Cancel;
                };
                // The dialog is shown once but cancelled, so the rating of 42 is never applied and
                // no signal is raised.
                s.ButtonChange.PerformClick();
                Assert.Single(d.Shown);
            }
            Assert.Equal(5, _write.Rating);
            Assert.Empty(_recorder.Signals);
        }

        /// <summary>
        /// Searches the form's controls recursively by name; Single throws unless exactly one
        /// control has that name.
        /// </summary>
        static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        [Fact]
        public void DoubleClickSignalsTheTaskAndClipboardCopiesTheSelectedRows()
        {
            ReportSurfaceControl s = ShowInTab(Create("Tasks Grouped by Tag"));
            Select(s, _test);
            // OnDoubleClick is protected, so reflection raises the double click on the list view
            // directly.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List(s), new object[] { EventArgs.Empty });
            // The signal carries the selected Task itself as its data, keyed by typeof(Task).
            Assert.Equal(new KeyValuePair<Type, object>(typeof(Task), _test), _recorder.Signals.Single());

            ReportSurfaceControl incomplete = ShowInTab(Create("Tasks Incomplete"));
            Select(incomplete, _write, _test);
            incomplete.ButtonClipboard.PerformClick();
            // Only selected rows are copied, each task introduced as "Task: " plus its name and
            // ended by a newline.
            string text = Clipboard.GetText();
            Assert.Contains("Task: Write\n", text);
            Assert.Contains("Task: Test\n", text);
            Assert.DoesNotContain("Ship", text);
        }

        [Fact]
        public void CloseRemovesTheTabAndClosesTheWindowSignallingOnce()
        {
            ReportSurfaceControl s = ShowInTab(Create("Tasks Overdue"));
            // The page's CloseTab handler, attached in ShowInTab, takes it out of the tab control.
            s.ButtonClose.PerformClick();
            Assert.Empty(_tabs.TabPages);

            IProjectReport report = Create("Tasks Overdue");
            report.RenderType = ReportRenderType.RenderAsWindow;
            ReportRenderForm window = new ReportRenderForm();
            int closed = 0;
            // Counts CloseWindow events so the test can check that closing raises the event
            // exactly once.
            window.CloseWindow += (o, e) => closed++;
            window.ReportSurfaceControl.Report = report;
            Assert.True(report.Report(_manager, window.ReportSurfaceControl));
            window.Show();
            Assert.Equal("Write", Names(window.ReportSurfaceControl));
            window.ReportSurfaceControl.ButtonClose.PerformClick();
            Assert.False(window.Visible);
            Assert.Equal(1, closed);
        }

        [Theory]
        [InlineData(false, "Show All", null, "A,C")]
        [InlineData(true, "", null, "A,B,C")]
        [InlineData(true, "x", null, "A,C")]
        [InlineData(false, "Show All", "Red", "C")]
        public void MilestoneListViewListsMilestonesByIdThroughItsFilters(bool archived, string tag, string label, string expected)
        {
            Project p = _manager.AddProject("Milestones", _user);
            Milestone a = p.AddMilestone("A", DateTime.Today);
            a.Tag = "x";
            Milestone b = p.AddMilestone("B", DateTime.Today.AddDays(1));
            b.Tag = "y";
            b.Archived = true;
            Milestone c = p.AddMilestone("C", DateTime.Today.AddDays(2));
            c.Tag = "x";
            c.AddLabel(_red);
            using (MilestoneListView view = new MilestoneListView())
            {
                view.Manager = _manager;
                view.ShowArchived = archived;
                view.TagFilter = tag;
                view.LabelFilter = label == null ? null : _red;
                view.Milestones = p.GetMilestoneList(new GenericMilestoneComparerDue());
                Assert.Equal(expected, string.Join(",", view.Items.Cast<ListViewItem>().Select(i => ((Milestone)i.Tag).Name)));
                // Items.Find looks items up by their key, so each item must be findable through
                // its milestone's Id as a string and lead back to the same milestone.
                Assert.All(view.Items.Cast<ListViewItem>(), i => Assert.Same(i.Tag, view.Items.Find(((Milestone)i.Tag).Id.ToString(), true).Single().Tag));
            }
        }
    }
}
