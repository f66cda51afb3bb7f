/*
 * Tests the label features of the main window. The constructor builds one project with labels
 * Alpha and Beta, a milestone, a task and a note, and makes them current. Tests then reach the
 * form's private fields and handlers through TestHelper reflection. Each test either opens the
 * non-modal label manager from its menu item, or runs a Label It operation whose modal
 * FormLabelSelect dialog is passed to a callback by TestHelper.Run and closed with a chosen
 * result. Dispose closes any open label manager before disposing the main form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ProjectLib;
using ProjectManagerUI;
using Xunit;

namespace ProjectManagerUI.Tests
{
    /// <summary>
    /// The label manager, Label It and the label filters, driven through the main window: its menu
    /// item and operations open the forms, a timer answers the modal Label It dialog.
    /// </summary>
    public class LabelTests : IDisposable
    {
        private readonly ProjectMainForm _form;
        private readonly ProjectManager _manager;
        private readonly Project _project;
        private readonly Milestone _milestone;
        private readonly Task _task;
        private readonly Note _note;
        private readonly ProjectLib.Label _alpha;
        private readonly ProjectLib.Label _beta;

        public LabelTests()
        {
            _form = TestHelper.CreateMainForm();
            // The manager is read from the form's own private field, so the data the tests change
            // is the same data the form shows.
            _manager = Field<ProjectManager>("_manager");
            _project = _manager.CurrentProject;
            // The labels are added before the filter combos are refreshed, so each combo and the
            // label manager list Alpha then Beta.
            _alpha = _manager.AddLabel("Alpha");
            _beta = _manager.AddLabel("Beta");
            _milestone = _project.AddMilestone("M1", new DateTime(2030, 3, 1));
            _task = AddTask(_milestone, "T1");
            _note = _project.AddNote("N1", "");
            _manager.CurrentMilestone = _milestone;
            _manager.CurrentTask = _task;
            _manager.CurrentNote = _note;
            // These form calls come after all the data is created and made current, so the lists
            // and the label filter combos are built from it.
            Call("setProjectOperation");
            Call("refreshLabelFilterCombos");
        }

        public void Dispose()
        {
            // The field stays null unless a test opened the label manager, hence the null check.
            FormLabels labels = Field<FormLabels>("_labelForm");
            if (labels != null)
                labels.Dispose();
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

        // the task dialog always gives a task a complexity
        private Task AddTask(Milestone milestone, string name)
        {
            Task task = milestone.AddTask(name, _manager.DefaultUser);
            // Every task made here gets the least complex complexity.
            task.Complexity = _manager.Complexities.GetLeastComplex();
            return task;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Find with true also searches nested containers; Single throws unless exactly one
            // control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void DoubleClick(Control control)
        {
            // OnDoubleClick is protected, so it is invoked by name to raise DoubleClick as a
            // user's double click would.
            TestHelper.Call(control, "OnDoubleClick", EventArgs.Empty);
        }

        /// <summary>
        /// Runs a main form operation; the Label It dialog it opens is handed to fill and closed with
        /// result. Returns whether a dialog opened; a failure inside fill is rethrown.
        /// </summary>
        private bool LabelIt(string operation, Action<CheckedListBox> fill, DialogResult result)
        {
            // Run returns the dialog it answered, or null when the operation opened none, as when
            // no note is current.
            return TestHelper.Run<FormLabelSelect>(() => Call(operation), d => fill(Find<CheckedListBox>(d, "checkedListBoxLabels")), result) != null;
        }

        private FormLabels OpenLabelManager()
        {
            // Clicking the menu item creates the form held in _labelForm; it must be visible and
            // not modal, so the test keeps control while it is open.
            Field<ToolStripMenuItem>("labelManagerToolStripMenuItem").PerformClick();
            FormLabels labels = Field<FormLabels>("_labelForm");
            Assert.True(labels.Visible);
            Assert.False(labels.Modal);
            return labels;
        }

        [Fact]
        public void LabelManagerAddsAndDeletesLabelsAndTheFiltersFollow()
        {
            FormLabels labels = OpenLabelManager();
            ListBox list = Find<ListBox>(labels, "listBoxLabels");
            Assert.Equal(new object[] { _alpha, _beta }, list.Items.Cast<object>());

            // The spaces around the name are trimmed on add: the label is then found by the name
            // "Urgent".
            Find<TextBox>(labels, "textBoxLabelName").Text = " Urgent ";
            Find<Button>(labels, "buttonAdd").PerformClick();

            ProjectLib.Label urgent = _manager.GetLabelList().Single(l => l.Name == "Urgent");
            // The new label becomes the selected one, which the later delete relies on.
            Assert.Same(urgent, list.SelectedItem);
            foreach (string combo in new[] { "comboBoxTaskLabels", "comboBoxMilestoneLabels", "comboBoxNoteLabels" })
                Assert.Contains(urgent, Field<ToolStripComboBox>(combo).Items.Cast<object>());

            // an empty name adds nothing
            Find<Button>(labels, "buttonAdd").PerformClick();
            // The count stays at three: Alpha, Beta and Urgent.
            Assert.Equal(3, _manager.Labels.Count);

            // the label is on every kind of item and filters both lists
            _task.AddLabel(urgent);
            _milestone.AddLabel(urgent);
            _project.AddLabel(urgent);
            _note.AddLabel(urgent);
            // Of the milestone's two tasks only T1 carries Urgent, so the filtered task list holds
            // exactly one item.
            AddTask(_milestone, "Unlabelled");
            Field<ToolStripComboBox>("comboBoxTaskLabels").SelectedItem = urgent;
            Field<ToolStripComboBox>("comboBoxNoteLabels").SelectedItem = urgent;
            Assert.Single(Field<ListView>("listViewTasks").Items.Cast<ListViewItem>());

            // Delete acts on the selected label, still Urgent from the add.
            Find<Button>(labels, "buttonDelete").PerformClick();

            Assert.False(_manager.Labels.ContainsKey(urgent.Id));
            Assert.DoesNotContain(urgent, list.Items.Cast<object>());
            Assert.False(_task.HasLabel(urgent) || _milestone.HasLabel(urgent) || _project.HasLabel(urgent) || _note.HasLabel(urgent));
            // the filters on the deleted label fall back to Show All
            Assert.Equal(0, Field<ToolStripComboBox>("comboBoxTaskLabels").SelectedIndex);
            Assert.Equal(0, Field<ToolStripComboBox>("comboBoxNoteLabels").SelectedIndex);
            Assert.Null(Field<ProjectLib.Label>("_labelFilter"));
            Assert.Null(Field<ProjectLib.Label>("_labelNoteFilter"));
            // With the filter back on Show All, both tasks are listed again.
            Assert.Equal(2, Field<ListView>("listViewTasks").Items.Count);
        }

        [Fact]
        public void LabelManagerListsTheLabelledItemsAndNavigatesToThem()
        {
            // The labelled items sit in another project, so navigating to them has to switch
            // projects.
            Project other = _manager.AddProject("Other", _manager.DefaultUser);
            Milestone m2 = other.AddMilestone("M2", new DateTime(2030, 4, 1));
            Milestone m3 = other.AddMilestone("M3", new DateTime(2030, 5, 1));
            Task t2 = AddTask(m2, "T2");
            AddTask(m2, "T3");
            t2.AddLabel(_beta);
            m3.AddLabel(_beta);
            _task.AddLabel(_alpha);
            // _project is made current and the project list refreshed, so the double click must
            // switch to the other project.
            _manager.CurrentProject = _project;
            Call("refreshProjectList");

            FormLabels labels = OpenLabelManager();
            ListView items = Find<ListView>(labels, "listViewItems");
            // No label is selected yet, so no items are listed.
            Assert.Empty(items.Items);
            Find<ListBox>(labels, "listBoxLabels").SelectedItem = _beta;
            // Only the Beta items are listed: M3 by its ToString and T2 by its name, each with its
            // kind in column 1. T3 and M2 have no label. The rows are sorted before comparing.
            Assert.Equal(new[] { m3.ToString() + "|Milestone", "T2|Task" },
                items.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).OrderBy(s => s));

            items.Items.Cast<ListViewItem>().Single(i => i.Tag == t2).Selected = true;
            DoubleClick(items);

            Assert.Same(other, _manager.CurrentProject);
            Assert.Same(other, Field<ToolStripComboBox>("toolStripComboBoxProjects").SelectedItem);
            Assert.Same(m2, _manager.CurrentMilestone);
            Assert.Same(t2, _manager.CurrentTask);
            Assert.Same(t2, Field<ListView>("listViewTasks").SelectedItems.Cast<ListViewItem>().Single().Tag);

            // The earlier selection is cleared so the second double click acts on M3 alone.
            items.SelectedItems.Clear();
            items.Items.Cast<ListViewItem>().Single(i => i.Tag == m3).Selected = true;
            DoubleClick(items);

            Assert.Same(m3, _manager.CurrentMilestone);
        }

        [Theory]
        [InlineData("addLabelToTaskOperation")]
        [InlineData("addLabelToMilestoneOperation")]
        [InlineData("addLabelToProjectOperation")]
        [InlineData("addLabelToNoteOperation")]
        public void LabelItShowsTheItemsLabelsAndOkAppliesTheChange(string operation)
        {
            // The item under test is picked from the operation's name.
            ILabeled item = operation.Contains("Task") ? _task : operation.Contains("Milestone") ? (ILabeled)_milestone
                : operation.Contains("Project") ? (ILabeled)_project : _note;
            item.AddLabel(_alpha);

            // The dialog lists every label with the item's own labels checked; the callback swaps
            // Alpha for Beta before OK.
            Assert.True(LabelIt(operation, list =>
            {
                Assert.Equal(new object[] { _alpha, _beta }, list.Items.Cast<object>());
                Assert.Equal(new object[] { _alpha }, list.CheckedItems.Cast<object>());
                list.SetItemChecked(0, false);
                list.SetItemChecked(1, true);
            }, DialogResult.OK));

            Assert.Equal(new[] { _beta }, item.Labels);
            // The task and note rows are keyed by their Id strings; the labels show in column 1
            // for tasks and column 2 for notes.
            if (item == _task)
                Assert.Equal("Beta", Field<ListView>("listViewTasks").Items[_task.Id.ToString()].SubItems[1].Text);
            if (item == _milestone)
                Assert.Equal("Beta", Field<System.Windows.Forms.Label>("labelMilestoneLabels").Text);
            if (item == _note)
                Assert.Equal("Beta", Field<ListView>("listViewNotes").Items[_note.Id.ToString()].SubItems[2].Text);
        }

        [Fact]
        public void LabelItCancelledLeavesTheLabelsAndWithoutANoteOpensNothing()
        {
            _note.AddLabel(_alpha);

            // Beta is checked but the dialog is cancelled, so the note keeps only Alpha.
            Assert.True(LabelIt("addLabelToNoteOperation", list => list.SetItemChecked(1, true), DialogResult.Cancel));
            Assert.Equal(new[] { _alpha }, _note.Labels);

            _manager.CurrentNote = null;
            // With no current note the operation opens no dialog, so LabelIt returns false.
            Assert.False(LabelIt("addLabelToNoteOperation", list => { }, DialogResult.OK));
        }

        [Theory]
        [InlineData("comboBoxTaskLabels", "listViewTasks")]
        [InlineData("comboBoxMilestoneLabels", "milestoneListView1")]
        [InlineData("comboBoxNoteLabels", "listViewNotes")]
        public void LabelFilterShowsOnlyItemsWithTheLabelAndShowAllShowsAll(string combo, string list)
        {
            // In each list one item has Beta and one does not: T2 has only Alpha, and M2 and N2
            // have no labels.
            _task.AddLabel(_beta);
            _milestone.AddLabel(_beta);
            _note.AddLabel(_beta);
            AddTask(_milestone, "T2").AddLabel(_alpha);
            _project.AddMilestone("M2", new DateTime(2030, 4, 1));
            _project.AddNote("N2", "");
            // The lists are rebuilt so the items added here are shown.
            Call("setProjectOperation");
            ToolStripComboBox filter = Field<ToolStripComboBox>(combo);
            ListView view = Field<ListView>(list);

            filter.SelectedItem = _beta;
            // Under the Beta filter, the view lists only its own Beta item.
            Assert.Equal(new object[] { list == "listViewTasks" ? _task : list == "listViewNotes" ? (object)_note : _milestone },
                view.Items.Cast<ListViewItem>().Select(i => i.Tag));

            // Index 0 is Show All, so both items of the view return.
            filter.SelectedIndex = 0;
            Assert.Equal(2, view.Items.Count);
        }
    }
}
