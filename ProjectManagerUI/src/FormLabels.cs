/*
 * Keeps a window in step with a ProjectManager's labels. Assigning Manager or calling RefreshData
 * rebuilds the name-sorted label list, and the selected label drives the item view, which is
 * filled by walking every project's milestones and each milestone's tasks. Add and Delete change
 * labels through the manager, rebuild the view, then raise LabelChanged so other windows can
 * reload. Each row's Tag keeps the Milestone or Task it shows, which the double-click handler uses
 * to pick the navigate event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiroZa;
using ProjectLib;

namespace ProjectManagerUI
{
    /// <summary>
    /// Modeless label manager: adds and deletes the manager's labels and lists the
    /// milestones and tasks that carry the selected label.  Double clicking one raises
    /// NavigateToMilestone or NavigateToTask with the item as sender.
    /// </summary>
    public partial class FormLabels : Form
    {
        /// <summary>
        /// Null until Manager is set; RefreshData, refreshItemList and the add and delete handlers
        /// do nothing with it while it is null.
        /// </summary>
        private ProjectManager _manager = null;

        /// <summary>
        /// Raised with this form as sender after a label is added or deleted here.
        /// </summary>
        public event EventHandler LabelChanged;
        public event EventHandler NavigateToTask;
        public event EventHandler NavigateToMilestone;

        public FormLabels()
        {
            InitializeComponent();

            Localizer.Instance.TranslateControls(this);
            this.columnHeaderName.Text = Localizer.Instance.Translate(columnHeaderName.Text);
            this.columnHeaderType.Text = Localizer.Instance.Translate(columnHeaderType.Text);
        }

        public ProjectManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                RefreshData();
            }
        }

        /// <summary>
        /// Reloads the label list (keeping the selected label) and the items that carry it.
        /// </summary>
        public void RefreshData()
        {
            // Read before Clear, because clearing the list drops the selection; it is put back
            // only if the same label is still in the rebuilt list.
            ProjectLib.Label selected = listBoxLabels.SelectedItem as ProjectLib.Label;

            listBoxLabels.Items.Clear();
            if (null != _manager)
            {
                List<ProjectLib.Label> labelList = _manager.GetLabelList();
                labelList.Sort(new GenericLabelNameComparer());

                foreach (ProjectLib.Label l in labelList)
                    listBoxLabels.Items.Add(l);

                if (null != selected && listBoxLabels.Items.Contains(selected))
                    listBoxLabels.SelectedItem = selected;
            }

            // Runs even with no manager, so the item view is emptied as well.
            refreshItemList();
        }

        private void refreshItemList()
        {
            listViewItems.Items.Clear();

            ProjectLib.Label label = listBoxLabels.SelectedItem as ProjectLib.Label;
            if (null == _manager || null == label)
                return;

            // A milestone's row, if it has the label, comes before the rows of its own matching
            // tasks, so rows are grouped by milestone in project order.
            foreach (Project project in _manager.Projects.Values)
            {
                foreach (Milestone milestone in project.GetMilestoneList(null))
                {
                    if (milestone.HasLabel(label))
                    {
                        ListViewItem item = listViewItems.Items.Add(milestone.ToString());
                        item.SubItems.Add(Localizer.Instance.Translate("Milestone"));
                        // Keeping the object in Tag lets the double-click handler tell tasks from
                        // milestones without reading the row text.
                        item.Tag = milestone;
                    }

                    foreach (Task task in milestone.GetTaskList(null))
                    {
                        if (task.HasLabel(label))
                        {
                            ListViewItem item = listViewItems.Items.Add(task.ToString());
                            item.SubItems.Add(Localizer.Instance.Translate("Task"));
                            item.Tag = task;
                        }
                    }
                }
            }
        }

        private void onLabelChanged()
        {
            if (null != LabelChanged)
                LabelChanged(this, EventArgs.Empty);
        }

        private void listBoxLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshItemList();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (null == _manager)
                return;

            // Trimmed first, so a name of only spaces adds nothing.
            string name = textBoxLabelName.Text.Trim();
            if (name.Length == 0)
                return;

            ProjectLib.Label label = _manager.AddLabel(name);
            textBoxLabelName.Text = "";

            RefreshData();
            // Selecting the new label raises SelectedIndexChanged when the selection changes,
            // which lists the items carrying it; a new label usually has none yet.
            listBoxLabels.SelectedItem = label;
            onLabelChanged();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (null == _manager)
                return;

            ProjectLib.Label label = listBoxLabels.SelectedItem as ProjectLib.Label;
            if (null == label)
                return;

            // removes the label from every item that carries it
            _manager.DeleteLabel(label);

            // If the deleted label no longer comes back from GetLabelList, no label stays selected
            // and the item view is left empty.
            RefreshData();
            onLabelChanged();
        }

        private void listViewItems_DoubleClick(object sender, EventArgs e)
        {
            if (listViewItems.SelectedItems.Count == 0)
                return;

            // MultiSelect is off, so at most one row is selected; rows whose Tag is neither a Task
            // nor a Milestone raise nothing.
            object item = listViewItems.SelectedItems[0].Tag;
            if (item is Task)
            {
                if (null != NavigateToTask)
                    NavigateToTask(item, EventArgs.Empty);
            }
            else if (item is Milestone)
            {
                if (null != NavigateToMilestone)
                    NavigateToMilestone(item, EventArgs.Empty);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
