/*
 * Handles a set of main-form events: the result of a background version check, auto-saving, task
 * rating changes that can move a task between milestones, copying milestone or task details to the
 * clipboard, archive, tag and label filters, opening web pages, coloring the rating column,
 * assigning labels, navigation requested by the label window, drag and drop, and
 * clock-in/clock-out for tasks and projects. Most handlers return early when _manager is null,
 * then act on the manager's current project, milestone, task or note. After a change they call the
 * refresh methods so the task, milestone and note lists, the label window and the reports match
 * the data. Filter and view choices are kept in form fields that are set before those refresh
 * calls. Navigation works by selecting entries in the project combo and the list views, and relies
 * on the selection handlers of those controls to update the dependent lists.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using TSSubscriber;
using MiroZa;
using ProjectLib;


namespace ProjectManagerUI
{
    public partial class ProjectMainForm : Form, ISubscriber
    {
        /// <summary>
        /// Raised once the background version check finishes, with e.Result expected to be an
        /// UpdateResults. A null result shows nothing. Beta and up-to-date results are reported
        /// only when NotifyAllTypes is set. An older version always prompts, and a Yes answer opens
        /// the download page through openSite.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // notify if found a new version
            if (e.Result != null)
            {
                UpdateResults r = e.Result as UpdateResults;
                if (r.Result == ResultType.RunningBetaVersion)
                {
                    if (r.NotifyAllTypes)
                    {
                        string message = Localizer.Instance.Translate("You currently have a pre-release version of the application.") + "\n";
                        // string.Format below fills {0} with the installed FileVersion and {1}
                        // with CurrentVersion. The format is applied to the translated text, so
                        // every translation must keep both placeholders.
                        message += Localizer.Instance.Translate("You have version {0}.  The current released version is {1}.");

                        MessageBox.Show(string.Format(message,
                            r.FileVersion, r.CurrentVersion));
                    }
                }
                else if (r.Result == ResultType.CurrentVersion)
                {
                    if (r.NotifyAllTypes)
                    {
                        string message = Localizer.Instance.Translate("You are running the latest version of the application. No upgrade is necessary.");

                        MessageBox.Show(message);
                    }
                }
                else if (r.Result == ResultType.OlderVersion)
                {
                    // The three translated parts are joined before formatting, so only the second
                    // part may carry the {0} and {1} placeholders. The separator line and the
                    // question must not contain braces.
                    string message = Localizer.Instance.Translate("A newer version of the application is now available.") + "\n";
                    message += Localizer.Instance.Translate("You have version {0}.  Version {1} is available for download.") + "\n";
                    message += "----------------------\n";
                    message += Localizer.Instance.Translate("Do you want to get the latest version?");

                    // The caption is translated on its own and is not formatted. Only the YesNo
                    // answer is inspected.
                    DialogResult answer = MessageBox.Show(String.Format(message, r.FileVersion, r.CurrentVersion), Localizer.Instance.Translate("Version Check"), MessageBoxButtons.YesNo);

                    if (answer == DialogResult.Yes)
                    {
                        string link = "http://www.projects.example/downloads.html";
                        openSite(link);
                    }

                }

            }
        }

        /// <summary>
        /// The AutoSaveEnabled setting is read on every tick, so switching it off stops saving at
        /// once without stopping the timer.
        /// </summary>
        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
            bool saveEnabled = Properties.Settings.Default.AutoSaveEnabled;
            if (saveEnabled)
                saveProjectManager(false); // auto-save    
        }

        /// <summary>
        /// Resize is also raised when the window is minimized. Only the minimized state triggers a
        /// save, under the same AutoSaveEnabled rule as the timer.
        /// </summary>
        private void ProjectMainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // save if we're supposed to be auto-saving...
                bool saveEnabled = Properties.Settings.Default.AutoSaveEnabled;

                if (saveEnabled)
                    saveProjectManager(false);
            }

           
        }

        #region task operations

        /// <summary>
        /// Raises the current task's rating. When smart rating is on and the new rating is above
        /// RankMoveMaximum, the task is promoted to the milestone just before the current one in
        /// due-date order, counting only non-archived milestones, and its rating is reset to 0.
        /// Example: with a threshold of 3, a rating of 3 becomes 4; if the current milestone is
        /// third in the non-archived list, the task moves to the second with rating 0. The list,
        /// label window and reports are refreshed whether or not a move happened.
        /// </summary>
        private void increaseRatingOperation()
        {
            if (null == _manager)
                return;

            // handled from two sources, the main menu and the context menu.
            if (null != _manager.CurrentTask)
            {
                // change the task
                _manager.CurrentTask.IncreaseRating();

                // The setting is converted to an int before it is compared with the rating. A
                // rating equal to the threshold does not move the task.
                int threshold = Convert.ToInt32(Properties.Settings.Default.RankMoveMaximum); // move threshold
                if (Properties.Settings.Default.SmartRatingEnabled &&
                    _manager.CurrentTask.Rating > threshold)
                {
                    // we need to also try to move the task to top maximum milestone
                    // find the milestone above
                    ArrayList milestones = _manager.CurrentProject.GetMilestoneArray(new MilestoneComparerDue());
                    // Archived milestones are dropped so that the neighbor picked by index is the
                    // nearest non-archived milestone.
                    List<Milestone> convList = new List<Milestone>();
                    foreach (Milestone m in milestones)
                    {
                        if (!m.Archived)
                            convList.Add(m);
                    }
                    // IndexOf returns -1 when the current milestone is null or not among the
                    // non-archived milestones. The index > 0 test then skips the move, just as it
                    // does for the first milestone.
                    int index = convList.IndexOf(_manager.CurrentMilestone);

                    if (index > 0) // not the first (top) milestone
                    {
                        Milestone previous = convList[index - 1];
                        Milestone current = _manager.CurrentMilestone;
                        // The rating is cleared before the move, so the task enters its new
                        // milestone with a neutral rating instead of immediately passing the
                        // threshold again.
                        _manager.CurrentTask.Rating = 0; // reset the rating since you're moving up a level
                        // move it
                        List<Task> tasks = new List<Task>();
                        tasks.Add(_manager.CurrentTask);
                        // Target milestone first, source milestone second. The task is wrapped in
                        // a list because the move operation takes a batch.
                        moveTaskToMilestoneOperation(previous, current, tasks);
                    }
                }

                refreshTaskList();
                refreshLabelForm();
                RefreshReports();
            }
        }

        /// <summary>
        /// Mirrors increaseRatingOperation in the other direction. After the rating is lowered, a
        /// rating below RankMoveMinimum with smart rating on demotes the task to the next
        /// non-archived milestone in due-date order, and its rating is reset to 0. Example: with a
        /// threshold of -3, a rating of -3 becomes -4; a task in the first of three milestones
        /// moves to the second.
        /// </summary>
        private void decreaseRatingOperation()
        {
            if (null == _manager)
                return;

            // handled from two sources, the main menu and the context menu.
            if (null != _manager.CurrentTask)
            {
                // change the task
                _manager.CurrentTask.DecreaseRating();

                int threshold = Convert.ToInt32(Properties.Settings.Default.RankMoveMinimum); // move threshold
                if (Properties.Settings.Default.SmartRatingEnabled &&
                    _manager.CurrentTask.Rating < threshold)
                {
                    // we need to also try to move the task to a lower milestone
                    // find the milestone below
                    ArrayList milestones = _manager.CurrentProject.GetMilestoneArray(new MilestoneComparerDue());
                    List<Milestone> convList = new List<Milestone>();
                    foreach (Milestone m in milestones)
                    {
                        if(!m.Archived)
                            convList.Add(m);
                    }
                    int index = convList.IndexOf(_manager.CurrentMilestone);

                    // index >= 0 rules out a current milestone that is missing from the list. The
                    // upper bound rules out the last milestone, which has nothing below it.
                    if (index >= 0 && index < (convList.Count - 1)) // not the last (bottom) milestone
                    {
                        Milestone next = convList[index + 1];
                        Milestone current = _manager.CurrentMilestone;
                        _manager.CurrentTask.Rating = 0; // reset the rating since you're moving down a level                        
                        // move it
                        List<Task> tasks = new List<Task>();
                        tasks.Add(_manager.CurrentTask);
                        moveTaskToMilestoneOperation(next, current, tasks);
                    }
                }
                refreshTaskList();
                refreshLabelForm();
                RefreshReports();
            }
        }

        private void increaseRatingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            increaseRatingOperation();
        }

        private void decreaseRatingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            decreaseRatingOperation();
        }

        #endregion

        private void progressBarMilestone_Click(object sender, EventArgs e)
        {

        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyMilestoneToClipboardOperation();
        }

        /// <summary>
        /// Builds a plain-text report of the current milestone: its name and long due date, a
        /// separator, then every task sorted by TaskComparerRating, each followed by a "---" line.
        /// Nothing reaches the clipboard when there is no current milestone. Passing true to
        /// SetDataObject keeps the text on the clipboard after the application exits.
        /// </summary>
        private void copyMilestoneToClipboardOperation()
        {
            if (null == _manager)
                return;

            StringBuilder sb = new StringBuilder();

            Milestone m = _manager.CurrentMilestone;
            if (null != m)
            {
                
                sb.AppendFormat(Localizer.Instance.Translate("Milestone: {0}") + "\n", m.ToString());
                sb.AppendFormat(Localizer.Instance.Translate("Due: {0}") + "\n", m.Due.ToLongDateString());
                sb.AppendLine("---------------------");

                sb.AppendLine(Localizer.Instance.Translate("Tasks for Milestone"));
                sb.AppendLine("");

                // Every task of the milestone is listed, completed or not. The order comes from
                // TaskComparerRating.
                ArrayList tasks = m.GetTaskArray(new TaskComparerRating());
                foreach (Task t in tasks)
                {
                    // The owner stays an empty string when no user is returned for AssignedUserID.
                    string assignedTo = "";
                    User u = _manager.Users[t.AssignedUserID];
                    if (null != u)
                    {
                        assignedTo = u.ToString();
                    }

                    // Placeholders are numbered out of order: {2} is the rating shown first, {0}
                    // the name, {1} the short due date, {3} the Completed flag and {4} the owner.
                    // Translations must keep all five indices.
                    sb.AppendFormat(Localizer.Instance.Translate("({2}) {0} - Due on: {1} - Completed: {3} - Owner: {4}")+ "\n", t.TaskName, t.Due.ToShortDateString(), t.Rating, t.Completed, assignedTo);
                    // A notes line is written only for tasks whose notes are not empty.
                    if(t.Notes.Length > 0)
                        sb.AppendFormat(Localizer.Instance.Translate("Notes: {0}")+"\n", t.Notes);

                    sb.AppendLine("---");
                }

                Clipboard.SetDataObject(sb.ToString(), true);
            }
        }

        private void copyToClipboardToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyTaskToClipboardOperation();
        }

        /// <summary>
        /// All formatting is left to ProjectHelper. CurrentTask is passed as it is, even when no
        /// task is selected.
        /// </summary>
        private void copyTaskToClipboardOperation()
        {
            if (null == _manager)
                return;

            ProjectHelper helper = new ProjectHelper(_manager);
            Task task = _manager.CurrentTask;

            helper.CopyTaskToClipboard(task);
        }


        private void toolStripComboBoxTagFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // `as string` yields null when nothing is selected, and that null is stored as the tag
            // filter. The milestone list is rebuilt only when a manager is loaded.
            _tagFilter = toolStripComboBoxTagFilter.SelectedItem as string;
            if (null != _manager)
                refreshMilestoneList(_manager.CurrentProject, true);
        }

        /// <summary>
        /// The new checkbox state is stored first. If the current milestone is archived, it is
        /// cleared before the list is rebuilt, so the selection cannot point at an item missing
        /// from the list.
        /// </summary>
        private void viewArchivedToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _manager)
                return;

            // save the setting
            _showArchivedMilestones = viewArchivedToolStripMenuItem.Checked;

            if (null != _manager.CurrentMilestone)
            {
                if (_manager.CurrentMilestone.Archived == true)
                    _manager.CurrentMilestone = null; // if disabling archives for viewing, clear out the current milestone because people can't see it anymore.
            }
            refreshMilestoneList(_manager.CurrentProject, true);
        }

        /// <summary>
        /// Works like the milestone archive toggle, applied to the current project and the project
        /// list.
        /// </summary>
        private void viewArchivedProjectsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _manager)
                return;

            // save the setting
            _showArchivedProjects = viewArchivedProjectsToolStripMenuItem.Checked;
            if (null != _manager.CurrentProject)
            {
                if (_manager.CurrentProject.Archived == true)
                    _manager.CurrentProject = null; // if disabling archives for viewing, clear out the current project because people can't see it anymore.
            }
            refreshProjectList();
        }

        private void visitBranoTecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            goToHomePage();
        }

        /// <summary>
        /// Opens a web page in the system's browser. Mono on Linux passes no URL to a browser
        /// through Process.Start(url), so there the page is handed to xdg-open.
        /// </summary>
        private static void openSite(string site)
        {
            // Any platform that reports PlatformID.Unix takes the xdg-open branch. Every other
            // platform hands the address straight to Process.Start.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", site);
            else
                Process.Start(site);
        }

        private static void goToBuyPage()
        {
            string link = "http://www.projects.example/buy.html";
            openSite(link);
        }

        private static void goToHomePage()
        {
            string link = "http://www.projects.example";
            openSite(link);
        }

        private void supportAndForumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string link = "http://www.projects.example/support.html";
            openSite(link);
        }

        /// <summary>
        /// e.DrawDefault = true lets the list view draw every cell itself. Only the third column
        /// (index 2, the rating), matched by reference, gets a background chosen from settings. For
        /// incomplete tasks the checks run in order: rating &gt;= HighRatingValue gives the highest
        /// color, any other positive rating gives high, rating &lt;= LowRatingValue gives lowest,
        /// any other negative rating gives low, and zero gives normal. Example: with limits 5 and
        /// -5, ratings 6, 2, -7, -1 and 0 get highest, high, lowest, low and normal. Completed
        /// tasks always use WhiteSmoke.
        /// </summary>
        private void listViewTasks_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            

            // re-draw rank item with colors
            if (e.SubItem == e.Item.SubItems[2]) // if rank
            {
                Task task = e.Item.Tag as Task;
                if (null != task)
                {
                    Color color;
                    if (task.Completed == false)
                    {
                        if ((decimal)task.Rating >= Properties.Settings.Default.HighRatingValue)
                        {
                            color = Properties.Settings.Default.HighestRatingColor;
                        }
                        else if (task.Rating > 0)
                        {
                            color = Properties.Settings.Default.HighRatingColor;
                        }
                        else if ((decimal)task.Rating <= Properties.Settings.Default.LowRatingValue)
                        {
                            color = Properties.Settings.Default.LowestRatingColor;
                        }
                        else if (task.Rating < 0)
                        {
                            color = Properties.Settings.Default.LowRatingColor;
                        }
                        else
                        {
                            color = Properties.Settings.Default.NormalRatingColor;
                        }
                    }
                    else
                    {
                        color = Color.WhiteSmoke;
                    }

                    // Mono repaints on every BackColor set, so set it only when it changes
                    if (e.SubItem.BackColor != color)
                        e.SubItem.BackColor = color;



                }
            }
        }

        /// <summary>
        /// Headers keep the standard look while the items are owner drawn.
        /// </summary>
        private void listViewTasks_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// The link text names the action the next click will take. When the summary is hidden, the
        /// notes box grows to the details group height minus 40 pixels. When it is shown, the box
        /// returns to a fixed 82 pixels, which leaves room for the summary group.
        /// </summary>
        private void hideTaskSummaryOperation(bool hide)
        {
            if (hide)
            {
                linkLabelHideSummary.Text = Localizer.Instance.Translate("Show Summary");
                groupBoxTaskSummary.Visible = false;
                textBoxTaskNotes.Height = this.groupBoxTaskDetails.Height - 40;
            }
            else
            {
                linkLabelHideSummary.Text = Localizer.Instance.Translate("Hide Summary");
                groupBoxTaskSummary.Visible = true;
                textBoxTaskNotes.Height = 82;
            }
        }

        private void linkLabelHideSummary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The field holds the state for the next toggle and is passed straight to the layout
            // method.
            _hideTaskSummary = !_hideTaskSummary;
            hideTaskSummaryOperation(_hideTaskSummary);
        }

        /// <summary>
        /// Each change writes the whole box text into whichever task is current at that moment.
        /// With no current task, the typed text is not stored anywhere.
        /// </summary>
        private void textBoxTaskNotes_TextChanged(object sender, EventArgs e)
        {
            // change the notes for the current task
            if (null == _manager)
                return;

            if (null != _manager.CurrentTask)
            {
                _manager.CurrentTask.Notes = textBoxTaskNotes.Text;
            }

        }

        /// <summary>
        /// The label window is created once and reused while it stays open. Its four events are
        /// wired only at creation, and FormClosed clears the field so the next click builds a new
        /// window with fresh handlers. Manager is assigned on every click, so a window that is
        /// already open receives the current manager before Show.
        /// </summary>
        private void labelManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // open the label form
            if (null == _manager)
                return;

            if (null == _labelForm)
            {
                _labelForm = new FormLabels();

                _labelForm.LabelChanged += new EventHandler(_labelForm_LabelChanged);
                _labelForm.NavigateToTask += new EventHandler(labelForm_NavigateToTask);
                _labelForm.NavigateToMilestone += new EventHandler(_labelForm_NavigateToMilestone);
                _labelForm.FormClosed += new FormClosedEventHandler(_labelForm_FormClosed);
            }
            _labelForm.Manager = _manager;
            _labelForm.Show();
        }

        private void _labelForm_NavigateToMilestone(object sender, EventArgs e)
        {
            // The label window passes the milestone as the sender rather than in the event args.
            // Senders of any other type are ignored.
            if (null != sender && sender is Milestone)
            {
                Milestone m = sender as Milestone;
                navigateToMilestoneOperation(m);
            }
        }

        /// <summary>
        /// Finds the project that owns the milestone and, if it differs from the current one,
        /// selects it in the project combo so that combo's handler switches projects. It then
        /// selects the milestone's list item. Items.Find matches item names (and, with true,
        /// subitem names) against the Id text, so milestone items must be named by their Id for the
        /// selection to happen.
        /// </summary>
        private void navigateToMilestoneOperation(Milestone milestone)
        {
            if (null == _manager)
                return;

            List<Milestone> milestones = new List<Milestone>();
            milestones.Add(milestone);

            // The query takes a list, so the single milestone is wrapped in one. Only the first
            // project returned is used.
            ProjectQueries.ProjectByMilestoneQuery q = new ProjectQueries.ProjectByMilestoneQuery();
            List<Project> projects = q.Query(_manager, milestones);

            if (projects.Count > 0)
            {
                // set the project filter, which will select the appropriate item...
                if (_manager.CurrentProject != projects[0])
                {
                    toolStripComboBoxProjects.SelectedItem = projects[0];
                }
            }

            ListViewItem[] items = milestoneListView1.Items.Find(milestone.Id.ToString(), true);
            if (items.Length > 0)
                items[0].Selected = true; // selecting should make everything else work
        
        }

        private void _labelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference makes the next label-manager click create a new window,
            // because a closed modeless form is disposed and cannot be shown again.
            _labelForm = null;
        }

       
        private void labelForm_NavigateToTask(object sender, EventArgs e)
        {
            // As with milestones, the task arrives as the sender. Other sender types are ignored.
            if (null != sender && sender is Task)
            {
                navigateToTaskOperation(sender as Task);
            }
        }

        /// <summary>
        /// Navigation runs in an order the later steps depend on. First it selects the owning
        /// project in the combo, then the owning milestone in the milestone list, and relies on
        /// each selection's handler to fill the next list before the task item is searched for by
        /// its Id. A step is skipped when its project or milestone is already current. When the
        /// task item is not found, the task list is left with no selection.
        /// </summary>
        private void navigateToTaskOperation(Task task)
        {
            if (null == _manager)
                return;

            if (null == task)
                return;

            List<Task> tasks = new List<Task>();
            tasks.Add(task);

            ProjectQueries.ProjectByTaskQuery q = new ProjectQueries.ProjectByTaskQuery();
            List<Project> projects = q.Query(_manager, tasks);

            if (projects.Count > 0)
            {
                // set the project filter, which will select the appropriate item...
                if (_manager.CurrentProject != projects[0])
                {
                    toolStripComboBoxProjects.SelectedItem = projects[0];
                }
            }

            // Milestones are looked up separately from projects. Only the first milestone returned
            // is used.
            ProjectQueries.MilestoneByTaskQuery mq = new ProjectQueries.MilestoneByTaskQuery();
            List<Milestone> milestones = mq.Query(_manager, tasks);

            if (milestones.Count > 0)
            {
                // select the milestone that holds the task...
                if (_manager.CurrentMilestone != milestones[0])
                {
                    
                   ListViewItem[] items =  milestoneListView1.Items.Find(milestones[0].Id.ToString(), true);
                   if(items.Length > 0)
                       items[0].Selected = true; // should cause everything to refresh by clearing out the task list.
                }
            }


            // Clearing first ensures only the target task ends up selected, even if several items
            // were selected before.
            listViewTasks.SelectedItems.Clear();
            ListViewItem[] tasksItems = listViewTasks.Items.Find(task.Id.ToString(), true);
            if (tasksItems.Length > 0)
                tasksItems[0].Selected = true;

      
        }

        /// <summary>
        /// A label change in the label window can rename or remove labels, so the filter combos are
        /// rebuilt and the task list is redrawn.
        /// </summary>
        private void _labelForm_LabelChanged(object sender, EventArgs e)
        {
            // refresh the label filter combos
            refreshLabelFilterCombos();
            refreshTaskList();
        }

        /// <summary>
        /// Rebuilds the task, milestone and note label combos, each with "Show All" at index 0
        /// followed by every label sorted by name. Each stored filter is then restored if the list
        /// still contains its label; otherwise the combo falls back to Show All. Setting
        /// SelectedItem or SelectedIndex raises each combo's SelectedIndexChanged handler, which
        /// stores the filter again and refreshes the matching list. _manager must be non-null here,
        /// because GetLabelList is called without a check.
        /// </summary>
        private void refreshLabelFilterCombos()
        {
            // clear out the combo item list
            comboBoxTaskLabels.Items.Clear();
            comboBoxMilestoneLabels.Items.Clear();
            comboBoxNoteLabels.Items.Clear();

            // add the option to show all.
            comboBoxTaskLabels.Items.Add(Localizer.Instance.Translate("Show All"));
            comboBoxMilestoneLabels.Items.Add(Localizer.Instance.Translate("Show All"));
            comboBoxNoteLabels.Items.Add(Localizer.Instance.Translate("Show All"));

            // get the label list
            List<ProjectLib.Label> labelList = _manager.GetLabelList();
            labelList.Sort(new GenericLabelNameComparer());


            foreach (ProjectLib.Label l in labelList)
            {
                comboBoxTaskLabels.Items.Add(l);
                comboBoxMilestoneLabels.Items.Add(l);
                comboBoxNoteLabels.Items.Add(l);
            }


            if (labelList.Count > 0)
            {
                // Contains relies on the label's equality, so a filter chosen before the rebuild
                // is restored only if it equals one of the freshly listed labels.
                if (labelList.Contains(_labelFilter))
                    comboBoxTaskLabels.SelectedItem = _labelFilter;
                else
                    comboBoxTaskLabels.SelectedIndex = 0;

                if (labelList.Contains(_labelMilestoneFilter))
                    comboBoxMilestoneLabels.SelectedItem = _labelMilestoneFilter;
                else
                    comboBoxMilestoneLabels.SelectedIndex = 0;

                if (labelList.Contains(_labelNoteFilter))
                    comboBoxNoteLabels.SelectedItem = _labelNoteFilter;
                else
                    comboBoxNoteLabels.SelectedIndex = 0;

            }
            else
            {
                comboBoxTaskLabels.SelectedIndex = 0;
                comboBoxMilestoneLabels.SelectedIndex = 0;
                comboBoxNoteLabels.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Index 0 is the Show All entry and clears the filter. Any other entry is stored as the
        /// task label filter. An index of -1 leaves SelectedItem null, so `as` also stores null,
        /// which means no filter.
        /// </summary>
        private void comboBoxTaskLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTaskLabels.SelectedIndex == 0)
            {
                _labelFilter = null;
            }
            else
            {
                _labelFilter = comboBoxTaskLabels.SelectedItem as ProjectLib.Label;
            }

            refreshTaskList();
        }

        private void addLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addLabelToTaskOperation();
        }

        /// <summary>
        /// Used for the current task; milestones, projects and notes follow the same pattern. The
        /// item is given to the dialog through SetSelection before it opens, and ApplySelection
        /// writes back to the same item only when the result is OK, so Cancel leaves it unchanged.
        /// After applying, the task list, label window and filter combos are refreshed, because new
        /// labels may have been added.
        /// </summary>
        private void addLabelToTaskOperation()
        {
            if (null == _manager)
                return;

            if (null != _manager.CurrentTask)
            {
                FormLabelSelect selectForm = new FormLabelSelect();
                selectForm.Manager = _manager;

                // set the possible selection
                selectForm.SetSelection(_manager.CurrentTask);

                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    selectForm.ApplySelection(_manager.CurrentTask);

                    refreshTaskList();
                    refreshLabelForm();
                    refreshLabelFilterCombos();
                }
            }
        }

        private void labelItToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addLabelToMilestoneOperation();
        }
        /// <summary>
        /// Same dialog flow as for tasks, applied to the current milestone. The milestone list is
        /// rebuilt so its label filter sees the change.
        /// </summary>
        private void addLabelToMilestoneOperation()
        {
            if (null == _manager)
                return;

            if (null != _manager.CurrentMilestone)
            {
                FormLabelSelect selectForm = new FormLabelSelect();
                selectForm.Manager = _manager;

                // set the possible selection
                selectForm.SetSelection(_manager.CurrentMilestone);

                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    selectForm.ApplySelection(_manager.CurrentMilestone);


                    refreshMilestoneList(_manager.CurrentProject, true);
                    refreshLabelForm();
                    refreshLabelFilterCombos();
                }
            }
        }

        private void comboBoxMilestoneLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _manager)
                return;

            // The manager check is needed because refreshMilestoneList below reads
            // _manager.CurrentProject. As with the task combo, index 0 means no filter.
            if (comboBoxMilestoneLabels.SelectedIndex == 0)
            {
                _labelMilestoneFilter = null;
            }
            else
            {
                _labelMilestoneFilter = comboBoxMilestoneLabels.SelectedItem as ProjectLib.Label;
            }

            refreshMilestoneList(_manager.CurrentProject, true);
        }

        private void comboBoxNoteLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as the other label combos: Show All or no selection clears the note
            // filter, any other entry sets it.
            if (comboBoxNoteLabels.SelectedIndex == 0)
            {
                _labelNoteFilter = null;
            }
            else
            {
                _labelNoteFilter = comboBoxNoteLabels.SelectedItem as ProjectLib.Label;
            }

            refreshNoteList();
        }

        /// <summary>
        /// Same dialog flow, applied to the current project. The milestone list is rebuilt
        /// afterward rather than a project list.
        /// </summary>
        private void addLabelToProjectOperation()
        {
            if (null == _manager)
                return;

            if (null != _manager.CurrentProject)
            {
                FormLabelSelect selectForm = new FormLabelSelect();
                selectForm.Manager = _manager;

                // set the possible selection
                selectForm.SetSelection(_manager.CurrentProject);

                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    selectForm.ApplySelection(_manager.CurrentProject);
                    refreshMilestoneList(_manager.CurrentProject, true);
                    refreshLabelForm();
                    refreshLabelFilterCombos();
                }
            }
        }

        private void labelItToolStripMenuItemLabelProject_Click(object sender, EventArgs e)
        {
            addLabelToProjectOperation();
        }

        private void toolStripButtonNoteLabel_Click(object sender, EventArgs e)
        {
            addLabelToNoteOperation();
        }

        /// <summary>
        /// Same dialog flow, applied to the current note. The note list is rebuilt afterward.
        /// </summary>
        private void addLabelToNoteOperation()
        {
            if (null == _manager)
                return;

            if (null != _manager.CurrentNote)
            {
                FormLabelSelect selectForm = new FormLabelSelect();
                selectForm.Manager = _manager;

                // set the possible selection
                selectForm.SetSelection(_manager.CurrentNote);

                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    selectForm.ApplySelection(_manager.CurrentNote);

                    refreshNoteList();
                    refreshLabelForm();
                    refreshLabelFilterCombos();
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The field holds the calendar state and is flipped before the layout is applied.
            _hideCalendar = !_hideCalendar; // toggle on click
            hideCalendarOperation(_hideCalendar);
        }

        /// <summary>
        /// The link text names the next action. The milestone list fills the group height minus the
        /// toolbar height and a 48-pixel margin, and also minus the calendar height when the
        /// calendar is visible. Example: with a 400-pixel group, a 25-pixel toolbar and a 160-pixel
        /// calendar, the list is 327 pixels with the calendar hidden and 167 with it shown.
        /// </summary>
        private void hideCalendarOperation(bool hide)
        {
            if (hide)
            {
                linkLabelShowCalendar.Text = Localizer.Instance.Translate("Show Calendar");
                monthCalendarMilestones.Visible = false;
                milestoneListView1.Height = this.groupBoxMilestones.Height - toolStripMilestones.Height - 48;
            }
            else
            {
                linkLabelShowCalendar.Text = Localizer.Instance.Translate("Hide Calendar");
                monthCalendarMilestones.Visible = true;
                milestoneListView1.Height = this.groupBoxMilestones.Height - monthCalendarMilestones.Height - toolStripMilestones.Height - 48;
            }
        }

    

        /// <summary>
        /// File lists take priority over text. Only the first dropped path is opened as a project
        /// file. Plain text becomes a new note in the current project, titled with the translated
        /// "Drag-Drop Note", and is made the current note. The notes tab then opens with focus on
        /// the name box so the note can be renamed. Text dropped when there is no current project
        /// is ignored, and so is any data that is not a DataObject.
        /// </summary>
        private void ProjectMainForm_DragDrop(object sender, DragEventArgs e)
        {
            if (null == _manager)
                return;

            if (e.Data is DataObject)
            {
                DataObject data = e.Data as DataObject;
                if (data.ContainsFileDropList())
                {
                    StringCollection filenames = data.GetFileDropList();
                    if (filenames.Count > 0)
                    {
                        openProjectFileOperation(filenames[0]); // opens the first file selected
                        this.Focus(); // in case it needs it.
                    }
                } else if (data.ContainsText() && null != _manager.CurrentProject)
                {
                    string text = data.GetText();

                    Note note = _manager.CurrentProject.AddNote(Localizer.Instance.Translate("Drag-Drop Note"), text);
                    _manager.CurrentNote = note;

                    refreshNoteList();
                    tabControl1.SelectedTab = tabPageNotes;
                    textBoxNoteName.Focus();
                   
                }
              
            }
        }

        /// <summary>
        /// Every drag is accepted as a copy whatever its content. Deciding what to do with the data
        /// is left to DragDrop.
        /// </summary>
        private void ProjectMainForm_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void clockInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (null == _manager)
                return;
            // The toggle runs first so the captions refreshed next reflect the new clock state of
            // the current task.
            clockInOutOperation();
            refreshClockButton(_manager.CurrentTask);
        }

        /// <summary>
        /// LicenseCheck must return true before anything changes. The current task is clocked out
        /// if it is clocked in, and clocked in otherwise. The lists and reports are refreshed only
        /// when a task was toggled.
        /// </summary>
        private void clockInOutOperation()
        {
            if (null != _manager)
            {
                bool opened = LicenseCheck("", true);
                if (!opened)
                    return;

                if (null != _manager.CurrentTask)
                {
                    if (_manager.CurrentTask.IsClockedIn())
                    { //we already clocked in, so clock out
                        _manager.CurrentTask.ClockOut();
                    }
                    else
                    {
                        _manager.CurrentTask.ClockIn();
                    }
                    refreshTaskList();
                    refreshLabelForm();
                    RefreshReports();
                }
            }
        }

        /// <summary>
        /// Both the menu item and the toolbar button name the action the next click will take:
        /// Clock Out while the task is clocked in, and Clock In otherwise or when no task is given.
        /// </summary>
        private void refreshClockButton(Task task)
        {
            if (null != task)
            {
                if (task.IsClockedIn())
                {
                    clockInToolStripMenuItem.Text = Localizer.Instance.Translate("Clock Out");
                    toolStripButtonClockIn.Text = Localizer.Instance.Translate("Clock Out");
                }
                else
                {
                    clockInToolStripMenuItem.Text = Localizer.Instance.Translate("Clock In");
                    toolStripButtonClockIn.Text = Localizer.Instance.Translate("Clock In");
                }
            }
            else
            {
                // no task, clock-in
                clockInToolStripMenuItem.Text = Localizer.Instance.Translate("Clock In");
                toolStripButtonClockIn.Text = Localizer.Instance.Translate("Clock In");
            }
        }

        /// <summary>
        /// After the license check, toggles the current project's clock state the same way tasks
        /// are toggled, then updates the project toolbar caption. Nothing happens without a manager
        /// or a current project.
        /// </summary>
        private void globalClockOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool opened = LicenseCheck("", true);
            if (!opened)
                return;

            if (null != _manager && null != _manager.CurrentProject)
            {
                // if current project running, then select project running and clock in
                if (_manager.CurrentProject.IsClockedIn())
                { 
                    _manager.CurrentProject.ClockOut();
                }
                else
                {
                    _manager.CurrentProject.ClockIn();
                }
                refreshProjectClockText();
            }
        }

        /// <summary>
        /// The caption reads Clock Out only when a current project exists and is clocked in.
        /// </summary>
        private void refreshProjectClockText()
        {
            if (null != _manager && null != _manager.CurrentProject)
            {

                if (_manager.CurrentProject.IsClockedIn())
                {
                    toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock Out");
                }
                else
                {
                    toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock In");
                }
            }
            else
            {
                // no task, clock-in
                toolStripButtonProjectClockInOut.Text = Localizer.Instance.Translate("Clock In");
            }
        }

        /// <summary>
        /// A one-way clock-in for the current project, gated by the same license check. It does not
        /// update the project caption.
        /// </summary>
        private void clockInProjectOperation()
        {
            if (null != _manager)
            {
                bool opened = LicenseCheck("", true);
                if (!opened)
                    return;

                if (null != _manager.CurrentProject)
                    _manager.CurrentProject.ClockIn();
            }
        }


        /// <summary>
        /// A one-way clock-out for the current project, gated by the same license check. It does
        /// not update the project caption.
        /// </summary>
        private void clockOutProjectOperation()
        {
            if (null != _manager)
            {
                bool opened = LicenseCheck("", true);
                if (!opened)
                    return;

                if (null != _manager.CurrentProject)
                    _manager.CurrentProject.ClockOut();
            }
        }

        /// <summary>
        /// Returns true if any project, or any task of those projects, is clocked in, and false
        /// when no manager is loaded. Every project from GetProjectList goes into one
        /// TaskQueryParameter, so a single TaskByProjectQuery returns the tasks of all projects.
        /// Both loops run to the end rather than stopping at the first clocked-in item.
        /// </summary>
        private bool StillClockedIn()
        {
            bool working = false;

            if (null != _manager)
            {
                ProjectQueries.TaskQueryParameter param = new ProjectQueries.TaskQueryParameter();
                List<ProjectQueries.TaskQueryParameter> queryList = new List<ProjectQueries.TaskQueryParameter>();
                
                // get all task clock-in
                foreach (Project p in _manager.GetProjectList())
                {
                    if (p.IsClockedIn())
                        working = true;
                    param.Projects.Add(p);
                }
                queryList.Add(param);

                ProjectQueries.TaskByProjectQuery query = new ProjectQueries.TaskByProjectQuery();
                List<Task> tasks = query.Query(_manager, queryList);

                foreach (Task t in tasks)
                {
                    if (t.IsClockedIn())
                        working = true;
                }
            }
            return working;
        }

    

    }
}
