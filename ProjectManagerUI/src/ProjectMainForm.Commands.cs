/*
 * Keeps the main window's project combo, milestone list and calendar, task list, note list and tag
 * filter in step with the ProjectManager's current project, milestone, task and note, and runs the
 * add and edit commands that change them. Control usually flows downward: refreshProjectList picks
 * a project, setProjectOperation rebuilds milestones, notes and tags, selecting a milestone runs
 * selectMilestoneOperation, and that refreshes the task list. Several reloads detach TextChanged,
 * ItemChecked or SelectedIndexChanged handlers while they fill controls and reattach them in
 * finally blocks. Add and edit commands fill a dialog, copy its values onto the model only on OK,
 * then rerun the refresh chain and RefreshReports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MiroZa;
using ProjectLib;
using ProjectControls;
using ProjectQueries;

namespace ProjectManagerUI
{
    public partial class ProjectMainForm
    {
        /// <summary>
        /// Runs an import plug-in chosen from the menu; clicks from anything that isn't a
        /// ToolStripItem are ignored.
        /// </summary>
        private void item_Import_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                // The clicked item's Tag carries the importer to run.
                IProjectImporter importer = item.Tag as IProjectImporter;
                // The licence check comes before the trial check and the import, so a refused
                // licence returns with nothing changed.
                if (!LicenseCheck(Localizer.Instance.Translate("Importing is only allowed in the Professional version."), true))
                    return;

                trialLicenseCheck();
                importer.Import(_manager);

                // An import can add projects and labels, so the project combo, the label form and
                // the label filter combos are all rebuilt afterwards.
                refreshProjectList();
                refreshLabelForm();
                refreshLabelFilterCombos();
            }
        }

        /// <summary>
        /// Reassigns every task assigned to the given user to the default user.
        /// </summary>
        /// <param name="id">GUID - the User ID of the user whose tasks are to be reassigned.</param>
        private void PurgeTaskLists(Guid id)
        {
            // Walks every project, milestone and task, archived ones included, and only rewrites a
            // task's AssignedUserID; the dictionaries being enumerated are not modified.
            if (null == _manager)
                return;

            foreach (KeyValuePair<Guid, Project> projectItem in _manager.Projects)
            {
                foreach (KeyValuePair<Guid, Milestone> milestoneItem in projectItem.Value.Milestones)
                {
                    foreach (KeyValuePair<Guid, Task> item in milestoneItem.Value.TaskList)
                    {
                        if (item.Value.AssignedUserID == id)
                            item.Value.AssignedUserID = _manager.DefaultUser.Id;
                    }
                }
            }
        }
        
        /// <summary>
        /// Asks each report surface to redraw; the add and edit commands call this last, after the
        /// model and the lists are updated.
        /// </summary>
        public void RefreshReports()
        {
            foreach (ReportSurfaceControl ctl in _reportControls)
            {
                ctl.RefreshReport();
            }
        }

        /// <summary>
        /// Rebuilds the project combo and then chooses which project is current, with project-name
        /// edits detached for the duration.
        /// </summary>
        private void refreshProjectList()
        {
            // THere is some kind of bug where MANY many events are fired on selecting a project, so
            // TURN OFF this event when we reload the list, and do things manually.
            textBoxProjectName.TextChanged -= new EventHandler(textBoxProjectName_TextChanged);
            // The -= above removes the handler even though it uses a new delegate, because
            // delegates with the same target and method compare equal; while detached, setting
            // textBoxProjectName.Text in setProjectOperation does not write back into a project.
            try
            {
                toolStripComboBoxProjects.Items.Clear();

                if (_manager.Projects.Count > 0)
                {
                    this.toolStripComboBoxProjects.BeginUpdate();

                    foreach (KeyValuePair<Guid,Project> kvp in _manager.Projects)
                    {
                        // Archived projects are listed only when _showArchivedProjects is set; for
                        // example with A archived and B not, and the flag off, only B is listed.
                        if (kvp.Value.Archived)
                        {
                            if (!_showArchivedProjects)
                                continue;
                        }
                        this.toolStripComboBoxProjects.Items.Add(kvp.Value);
                    }

                    this.toolStripComboBoxProjects.EndUpdate();

                    // An archived current project is dropped whatever _showArchivedProjects says,
                    // so in the example above a current A is cleared and index 0, that is B,
                    // becomes selected.
                    if (null != _manager.CurrentProject && _manager.CurrentProject.Archived)
                        _manager.CurrentProject = null;
                    // Changing the combo's selection raises
                    // toolStripComboBoxProjects_SelectedIndexChanged, which runs
                    // setProjectOperation; when nothing can be selected that call is made directly
                    // instead.
                    if (null != _manager.CurrentProject)
                        this.toolStripComboBoxProjects.SelectedItem = _manager.CurrentProject;
                    else if (this.toolStripComboBoxProjects.Items.Count > 0)
                        this.toolStripComboBoxProjects.SelectedIndex = 0;
                    else
                        setProjectOperation();
                } else {
                    // With no projects at all, the selection and the current project are cleared
                    // and the milestone list is emptied through a null project.
                    this.toolStripComboBoxProjects.SelectedItem = null;
                    _manager.CurrentProject = null;
                    setProjectOperation();
                    this.refreshMilestoneList(_manager.CurrentProject, true);
                }
                // Runs in both branches so the tag filter matches whichever project ended up
                // current.
                refreshTagFilter();

            }
            catch (Exception e)
            {
                throw e;
            }
            finally                 // ALWAYS execute 
            {
                // Reattached in finally so the name box keeps updating the project even when the
                // reload throws.
                textBoxProjectName.TextChanged += new EventHandler(textBoxProjectName_TextChanged);
            }
        }

        /// <summary>
        /// Rebuilds the note list of the current project, ordered by creation date, keeping only
        /// notes that carry _labelNoteFilter when that filter is set; with no current project the
        /// list is just cleared.
        /// </summary>
        private void refreshNoteList()
        {
            // THere is some kind of bug where MANY many events are fired on selecting a project, so
            // TURN OFF this event when we reload the list, and do things manually.
            textBoxNote.TextChanged -= new EventHandler(textBoxNote_TextChanged);
            try
            {
                this.listViewNotes.Items.Clear();
                if (null != _manager.CurrentProject)
                {
                    // GenericaNoteCreateDateComparer fixes the order, so the first row, which is
                    // selected when no note is current, is the first in that order.
                    List<Note> notes = _manager.CurrentProject.GetNoteList(new GenericaNoteCreateDateComparer());
                    foreach (Note note in notes)
                    {
                        if (null != _labelNoteFilter)
                        {
                            // A current note hidden by the label filter is cleared, so the
                            // selection step below cannot look for a row that does not exist.
                            if (! note.HasLabel(_labelNoteFilter))
                            {   // If the current note is getting removed from the list, 
                                // just remove it from the manager also.
                                if (_manager.CurrentNote == note)
                                    _manager.CurrentNote = null;
                                continue;
                            }
                        }
                        // Include the ID string, so that we can reposition.
                        ListViewItem item = this.listViewNotes.Items.Add(note.Id.ToString(), note.CreatedOn.ToShortDateString(),0);
                        // The note rides in the row's Tag, and the row key set above is the note's
                        // Id string, which the Find call below searches.
                        item.Tag = note;
                        item.SubItems.Add(note.Name);
                        item.SubItems.Add(note.GetLabelString());
                    }
                    // If the current note's row is not found, nothing is selected; the first row
                    // is picked only when there is no current note.
                    if (null != _manager.CurrentNote)
                    {   // Select the list item
                        ListViewItem[] items = listViewNotes.Items.Find(_manager.CurrentNote.Id.ToString(),true);
                        if (items.Length > 0)
                            items[0].Selected = true;
                    }
                    else
                    {
                        if (this.listViewNotes.Items.Count > 0)
                        {
                            this.listViewNotes.Items[0].Selected = true;
                        }
                        else
                        {
                            // An empty list changes no selection and raises no event, so
                            // selectNoteOperation is called directly to update the note view.
                            selectNoteOperation();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally                 // ALWAYS execute this.
            {
                textBoxNote.TextChanged += new EventHandler(textBoxNote_TextChanged);
            }
        }

        /// <summary>
        /// Update the list of milestones.
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="selectItem">bool - Indicates if we should select a list item</param>
        private void refreshMilestoneList(Project project, bool selectItem)
        {
            // Rebuilds the milestone list, the calendar's bold dates and the move-milestone combo
            // from one project; a null project or one without milestones clears the current
            // milestone instead.
            this.monthCalendarMilestones.RemoveAllBoldedDates();
            this.toolStripComboBoxMoveMilestones.Items.Clear();
            this.milestoneListView1.Items.Clear();

            if (null != project && project.Milestones.Count > 0)
            {
                // BeginUpdate stops the list view redrawing for each setting below, and EndUpdate
                // in finally restores drawing even if one of them throws.
                this.milestoneListView1.BeginUpdate();
                try
                {
                    this.milestoneListView1.Manager = _manager;
                    this.milestoneListView1.ShowArchived = _showArchivedMilestones;
                    this.milestoneListView1.TagFilter = _tagFilter;
                    this.milestoneListView1.LabelFilter = this._labelMilestoneFilter;
                    // The list view receives the filters plus a list ordered by
                    // GenericMilestoneComparerDue; the loop below applies the same three filters
                    // itself to choose the bold dates and the move targets.
                    this.milestoneListView1.Milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());
                }
                finally
                {
                    this.milestoneListView1.EndUpdate();
                }

                // Each milestone passing the filters gets its due date bolded and is offered in
                // the move combo; for example with _tagFilter set to "Design", only milestones
                // whose Tag is exactly "Design" qualify.
                ArrayList list = project.GetMilestoneArray(new MilestoneComparerDue());
                foreach (Milestone item in list)
                {
                    // Skip the archived items.
                    if (!_showArchivedMilestones)
                    {
                        if (item.Archived)
                            continue;
                    }
                    if (_tagFilter.Length > 0)
                    {
                        // An empty filter or the translated "Show All" entry disables tag
                        // filtering, matching the first item that refreshTagFilter always adds.
                        if (_tagFilter != Localizer.Instance.Translate("Show All")) // Means don't filter anything.
                        {
                            if (item.Tag != _tagFilter)
                                continue;
                        }
                    }

                    if (null != this._labelMilestoneFilter)
                    {
                        if (!item.Labels.Contains(this._labelMilestoneFilter))
                        {
                            continue;
                        }
                    }
                    monthCalendarMilestones.AddBoldedDate(item.Due);
                    toolStripComboBoxMoveMilestones.Items.Add(item);
                }

                // Selection is optional, so callers that set the milestone themselves can pass
                // false.
                if (selectItem)
                    this.selectMilestoneListItem();

                // AddBoldedDate only records dates; UpdateBoldedDates makes the calendar redraw
                // them.
                monthCalendarMilestones.UpdateBoldedDates();
            }
            else
            {
                // With nothing listed, the current milestone is cleared and
                // selectMilestoneOperation blanks the milestone labels and task list.
                this._manager.CurrentMilestone = null;
                this.selectMilestoneOperation();
            }
        }

        /// <summary>
        /// Reload the tag filter list from the tags of the current project.
        /// </summary>
        private void refreshTagFilter()
        {
            // "Show All" always sits first, followed by the current project's tags in GetTagList
            // order.
            toolStripComboBoxTagFilter.Items.Clear();
            toolStripComboBoxTagFilter.Items.Add(Localizer.Instance.Translate("Show All"));
            if (null != this._manager.CurrentProject)
            {
                ArrayList keyList = _manager.CurrentProject.GetTagList();
                foreach (string key in keyList)
                {
                    toolStripComboBoxTagFilter.Items.Add(key);
                }
            } 
            else
            {
                // Without a project the filter falls back to "Show All", the value
                // refreshMilestoneList treats as no filter.
                _tagFilter = Localizer.Instance.Translate("Show All");
            }
            // An empty filter leaves the combo without a selection.
            if (_tagFilter.Length > 0)
            {
                toolStripComboBoxTagFilter.SelectedItem = this._tagFilter;
            }
        }

        /// <summary>
        /// Reloads the task list for the current milestone; when _loadTasks is false this call only
        /// sets it back to true, so exactly one reload is skipped.
        /// </summary>
        private void refreshTaskList()
        {
            bool doAfter = false;
            // Read before headers, handlers or items change, because those steps can alter
            // CurrentTask.
            if (null == this._manager.CurrentTask)
                // Condition must occur BEFORE any of the events of the list removed.
                doAfter = true;

            if (this._loadTasks)
            {
                // TURNING off events, as there is some bizarre behavior, and repeated events happening here.
                this.listViewTasks.ItemChecked -= new ItemCheckedEventHandler(listViewTasks_ItemChecked);
                this.listViewTasks.SelectedIndexChanged -= new EventHandler(listViewTasks_SelectedIndexChanged);
                try
                {
                    // Headers are set before the items are added so the group counts are in place
                    // when the list redraws.
                    setTaskGroupHeaders();

                    if (doAfter)    // Condition was determined BEFORE any events were fired, now fire.
                        _manager.CurrentTask = null;

                    populateTaskListing();

                } finally {
                    // Both handlers are reattached in finally, before selectTaskViewItem, so the
                    // selection made there reaches listViewTasks_SelectedIndexChanged once and the
                    // handlers are never left detached.
                    this.listViewTasks.SelectedIndexChanged += new EventHandler(listViewTasks_SelectedIndexChanged);
                    this.listViewTasks.ItemChecked += new ItemCheckedEventHandler(listViewTasks_ItemChecked);
                    // Event actively fires only once in this location.
                    selectTaskViewItem();
                }
            }
            else
            {
                this._loadTasks = true;
            }
        }

        /// <summary>
        /// Fills the task list of the current milestone, ordered by TaskComparerRating and filtered
        /// by _labelFilter, splitting tasks into a to-do group and a completed group.
        /// </summary>
        private void populateTaskListing()
        {
            ProjectHelper projectHelper = new ProjectHelper();
            this.listViewTasks.BeginUpdate();
            try
            {
                // Items are cleared in both branches, so an empty or missing milestone leaves an
                // empty list.
                if (null != _manager.CurrentMilestone && _manager.CurrentMilestone.TaskList.Count > 0)
                {
                    this.listViewTasks.Items.Clear();
                    ArrayList list = _manager.CurrentMilestone.GetTaskArray(
                          new TaskComparerRating());
                    foreach (Task item in list)
                    {
                        if (null != this._labelFilter)
                        {
                            if (!(item.HasLabel(this._labelFilter)))
                                continue;
                        }

                        string displayName = item.TaskName;
                        if (item.IsClockedIn())
                        {
                            // The format puts the translated "ON" marker first; a clocked-in task
                            // named "Write spec" shows as "[ON] Write spec" in English.
                            displayName = string.Format("[{1}] {0}", displayName, Localizer.Instance.Translate("ON"));
                        }
                        // The row key is the task's Id string, which selectTaskViewItem uses to
                        // find the current task again.
                        ListViewItem viewItem = this.listViewTasks.Items.Add(item.Id.ToString(), displayName, 0);
                        viewItem.SubItems.Add(item.GetLabelString());
                        // The rating text depends on the LowRatingValue and HighRatingValue
                        // settings, so changing those settings changes the cell on the next
                        // refresh.
                        string rating = projectHelper.GetRatingString(item, Properties.Settings.Default.LowRatingValue, Properties.Settings.Default.HighRatingValue);
                        viewItem.SubItems.Add(rating);
                        viewItem.Tag = item;
                        viewItem.UseItemStyleForSubItems = false;   // the rating cell is coloured by listViewTasks_DrawSubItem

                        // Groups[0] and Groups[1] are indexed directly, so the list view needs at
                        // least two groups, to-do first, matching the headers set in
                        // setTaskGroupHeaders.
                        if (item.Completed)
                        {
                            viewItem.Group = this.listViewTasks.Groups[1];
                            viewItem.ForeColor = System.Drawing.Color.LightGray;
                        }
                        else
                        {
                            viewItem.Group = this.listViewTasks.Groups[0];
                            viewItem.ForeColor = System.Drawing.Color.Black;
                        }
                        // When reached through refreshTaskList, ItemChecked is detached, so
                        // ticking the box here does not run listViewTasks_ItemChecked and change
                        // the task.
                        viewItem.Checked = item.Completed;
                    }
                }
                else
                {   // No milestone, or a milestone with NO task list.
                    this.listViewTasks.Items.Clear();
                }
            }
            finally
            {
                this.listViewTasks.EndUpdate();
            }
        }

        /// <summary>
        /// Selects the row of the given milestone, or the first row when it is null or not listed,
        /// and makes the selected row's milestone current; an empty list changes nothing.
        /// </summary>
        private void selectMilestoneListItem(Milestone milestone)
        {
            if (null == this._manager)
                return;
            if (this.milestoneListView1.Items.Count > 0)
            {
                if (null != milestone)
                {
                    ListViewItem [] items = this.milestoneListView1.Items.Find(milestone.Id.ToString(),true);
                    if (items.Length > 0)
                        items[0].Selected = true;
                    else
                        this.milestoneListView1.Items[0].Selected = true;

                    // Reads the milestone back from the selected row, so a fallback to the first
                    // row also moves CurrentMilestone to that row.
                    _manager.CurrentMilestone = this.milestoneListView1.SelectedItems[0].Tag as Milestone;
                }
                else
                {
                    this.milestoneListView1.Items[0].Selected = true;
                    _manager.CurrentMilestone = this.milestoneListView1.SelectedItems[0].Tag as Milestone;
                }
            }
        }

        /// <summary>
        /// Reselects the current milestone after a rebuild; when it is listed only the selection
        /// changes here, and when it is missing the first row is selected without this method
        /// setting CurrentMilestone.
        /// </summary>
        private void selectMilestoneListItem()
        {
            if (null == this._manager)
                return;
            if (this.milestoneListView1.Items.Count > 0)
            {
                if (null != _manager.CurrentMilestone)
                {
                    ListViewItem [] items = this.milestoneListView1.Items.Find(_manager.CurrentMilestone.Id.ToString(),true);
                    if (items.Length > 0)
                        items[0].Selected = true;
                    else
                        this.milestoneListView1.Items[0].Selected = true;
                }
                else
                {
                    // Without a current milestone the first row becomes both selected and current.
                    this.milestoneListView1.Items[0].Selected = true;
                    _manager.CurrentMilestone = this.milestoneListView1.SelectedItems[0].Tag as Milestone;
                }
            }
            else
            {
                // With no rows the current milestone is cleared and the dependent views are
                // blanked through selectMilestoneOperation.
                this._manager.CurrentMilestone = null;
                this.selectMilestoneOperation();
            }
        }
       
        /// <summary>
        /// Selects the current task's row, or the first row when it is not listed or no task is
        /// current; an empty list shows no task details.
        /// </summary>
        private void selectTaskViewItem()
        {
            if (null == _manager)
                return;
            // Do NOT set task to nothing - milestone list as already done this, and 
            // they may be selected already.
            if (this.listViewTasks.Items.Count > 0)
            {   
                if (null != _manager.CurrentTask)
                {
                    ListViewItem [] items = listViewTasks.Items.Find(_manager.CurrentTask.Id.ToString(),true);
                    // Rows are keyed by task Id in populateTaskListing, which is what Find matches
                    // here.
                    if (items.Length > 0)
                        items[0].Selected = true;
                    else
                        this.listViewTasks.Items[0].Selected = true;
                }
                else
                {
                    this.listViewTasks.Items[0].Selected = true;
                }
            }
            else
            {
                refreshTaskDetails(null);
            }
        }

        /// <summary>
        /// Writes group headers with counts from the current milestone, for example "Still to Do
        /// (3)" and "Completed (2)" for a milestone with three open and two finished tasks, and
        /// plain headers without one.
        /// </summary>
        private void setTaskGroupHeaders()
        {
            if (null == _manager)
                return;
            if (null != _manager.CurrentMilestone)
            {
                // Always changes when a milestone is changed.  We have customized the list view so it
                // will not reorganize headers.
                this.listViewTasks.Groups[0].Header = 
                    Localizer.Instance.Translate("Still to Do") +
                    " (" + _manager.CurrentMilestone.NumberIncomplete.ToString() + ")";
                this.listViewTasks.Groups[1].Header = 
                    Localizer.Instance.Translate("Completed") +
                    " (" + _manager.CurrentMilestone.NumberComplete.ToString() + ")";
            }
            else
            {
                this.listViewTasks.Groups[0].Header = Localizer.Instance.Translate("Still to Do");
                this.listViewTasks.Groups[1].Header = Localizer.Instance.Translate("Completed");
            }

        }

        /// <summary>
        /// Need to refresh the label display.  This would imply that the manager has been
        /// updated already.
        /// </summary>
        private void refreshLabelForm()
        {
            // Only acts while the label form exists; it is given the manager again before
            // RefreshData so it reads the current data.
            if (null == this._manager)
                return;
            // Find the form and refresh data
            if (null != this._labelForm)
            {
                this._labelForm.Manager = this._manager;
                this._labelForm.RefreshData();
            }
        }
        #region Project operations

        private void addProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.addProjectOperation();
        }

        /// <summary>
        /// Builds a project owned by the default user, shows it in the project dialog, and adds it
        /// to the manager only on OK; a cancelled project is discarded.
        /// </summary>
        private void addProjectOperation()
        {
            if (null == _manager)
                return;
            FormProject dialog = new FormProject();
            // The manager is set before the owner combo is selected below.
            dialog.ProjectManager = _manager;
            Project project = new Project(_manager.DefaultUser.Id);
            dialog.Project = project;
            dialog.comboBoxUsers.SelectedItem = _manager.DefaultUser;

            // Set costs to zero.
            dialog.numericProjectBudget.Value = (decimal)0.00;
            decimal z = (decimal)0.00;
            // The "N" format follows the current culture, giving "0.00" in English.
            dialog.textBoxCalculatedCost.Text = z.ToString("N");
            dialog.textBoxEstimatedCost.Text = z.ToString("N");

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Values are copied onto the object AddProject returns, after it has been added,
                // and the combo is rebuilt afterwards so it lists the new project.
                project = _manager.AddProject(project);

                project.ProjectName = dialog.ProjectName;
                project.OwnerId = (dialog.comboBoxUsers.SelectedItem as User).Id;
                project.ProjectMission = dialog.textBoxMission.Text;
                project.Archived = dialog.checkBoxArchived.Checked;
                project.Cost = dialog.numericProjectBudget.Value;

                refreshProjectList();

                RefreshReports();
            }

        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Milestone Commands
        /// <summary>
        /// Adds a milestone to the current project through the milestone dialog, or tells the user
        /// to create a project first.
        /// </summary>
        private void addMilestoneOperation()
        {
            if (null == _manager)
                return;
            if (null != _manager.CurrentProject)
            {
                FormMilestone dialog = new FormMilestone();
                if (_manager.CurrentProject.Milestones.Count > 0)
                {
                    ArrayList list = _manager.CurrentProject.GetMilestoneArray(
                        new MilestoneComparerDue());
                    // The last milestone in MilestoneComparerDue order supplies the default due
                    // date: one day after its due date, at midnight, so a last due at 17:00 on one
                    // day proposes 00:00 on the next.
                    Milestone last = list[list.Count-1] as Milestone;
                    if (null != last)
                    {
                        dialog.DueDate = last.Due.AddDays(1).Date;
                    }
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // AddMilestone takes only name and due date; tag and archived flag are set on
                    // the returned milestone afterwards.
                    Milestone milestone = _manager.CurrentProject.AddMilestone(
                        dialog.textBoxName.Text,
                        dialog.DueDate);
                    milestone.Tag = dialog.textBoxTag.Text;
                    milestone.Archived = dialog.checkBoxArchived.Checked;
                    // The tag list is rebuilt before the milestones so a new tag appears in the
                    // filter combo; the milestone list then reselects the current milestone, not
                    // the new one.
                    refreshTagFilter();
                    refreshMilestoneList(_manager.CurrentProject, true);

                    RefreshReports();
                }
            }
            else
            {
                MessageBox.Show(Localizer.Instance.Translate("Create a project first, then add Milestones to the project."));
            }

        }
        private void toolStripButtonAddMilestone_Click(object sender, System.EventArgs e)
        {
            this.addMilestoneOperation();
        }

        #endregion


        /// <summary>
        /// Any change of project selection, including the ones refreshProjectList makes, goes
        /// through setProjectOperation.
        /// </summary>
        private void toolStripComboBoxProjects_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.setProjectOperation();
        }

        /// <summary>
        /// Set the interface and manager to the currently selected 
        /// project.
        /// </summary>
        private void setProjectOperation()
        {
            // Makes the combo's selected project current and rebuilds everything that depends on
            // it; no selection clears the project fields.
            if (null == _manager)
                return;
            Project curProject = null;

            if (this.toolStripComboBoxProjects.SelectedItem != null)
                curProject = this.toolStripComboBoxProjects.SelectedItem as Project;
            
            if (null != curProject)
            {
                // Milestone and task are reset only when the project actually changes, so
                // reselecting the same project keeps the user's milestone and task.
                if (curProject != _manager.CurrentProject)
                {
                    _manager.CurrentProject = curProject;
                    _manager.CurrentMilestone = null;
                    _manager.CurrentTask = null;
                }
                // Setting these boxes raises their TextChanged handlers, which write the same text
                // back into the project unless the handler is detached, as refreshProjectList
                // does.
                textBoxProjectName.Text = _manager.CurrentProject.ProjectName;
                textBoxMission.Text = _manager.CurrentProject.ProjectMission;
            }
            else
            {
                this.textBoxProjectName.Text = "";
                this.textBoxMission.Text = "";
                _manager.CurrentProject = null;
            }
            // Create the milestone list based on the currently selected project.
            refreshMilestoneList(_manager.CurrentProject, true);
            // The milestone list is rebuilt before the notes, the tag combo and the project clock
            // text.
            refreshNoteList();
            refreshTagFilter();
            this.refreshProjectClockText();
        }

        private void listBoxMilestones_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectMilestoneOperation();
        }

        /// <summary>
        /// Makes the milestone selected in the list current, chooses its current task, and fills
        /// the due-date, count, label, progress and calendar displays before reloading the tasks.
        /// </summary>
        private void selectMilestoneOperation()
        {
            if (null == _manager)
                return;

            // Obtain the "old" conditions
            Milestone oldMilestone = _manager.CurrentMilestone;
            Task oldTask = _manager.CurrentTask;

            // NULL out the CURRENT conditions
            _manager.CurrentMilestone = null;
            // Both are cleared first so that a list without a selection leaves no milestone or
            // task from before.
            _manager.CurrentTask = null;
            if (this.milestoneListView1.SelectedItems.Count > 0 &&
                this.milestoneListView1.SelectedItems[0] != null)
            {
                _manager.CurrentMilestone = this.milestoneListView1.SelectedItems[0].Tag as Milestone;
            }

            // SET tasks IF milestones have changed.
            if (oldMilestone == _manager.CurrentMilestone)
            {   // If the selected item in the list does not change, update the task to
                // the stale value.
                _manager.CurrentTask = oldTask;
            }
            else
            {
                // Drill down SET - obtain the next child's info, but not its children.
                if (null != _manager.CurrentMilestone && _manager.CurrentMilestone.TaskList.Count > 0)
                    _manager.CurrentTask = _manager.CurrentMilestone.TaskList.Values[0];
            }

            // _manager is at least in "initialized state" if we got
            // here.
            if (null != _manager.CurrentMilestone)
            {
                this.labelDueDate.Text = _manager.CurrentMilestone.Due.ToLongDateString();
            // Check if milestone is due
                if (_manager.CurrentMilestone.NumberIncomplete > 0)
                {
                    // CompareDueDate returning -1 means not yet due and 0 due today; any other
                    // value is treated as overdue, and a milestone with no open tasks is never
                    // flagged.
                    int compareDue = _manager.CurrentMilestone.CompareDueDate();
                    if (compareDue == -1)
                    {   // Not due
                        labelDueDate.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (compareDue == 0)
                    {   // Due Today.
                        labelDueDate.ForeColor = System.Drawing.Color.DarkGreen;
                        this.labelDueDate.Text += Localizer.Instance.Translate(" (due today)");
                    }
                    else
                    {   // Overdue
                        labelDueDate.ForeColor = System.Drawing.Color.DarkRed;
                        this.labelDueDate.Text += Localizer.Instance.Translate(" (overdue!)");
                    }
                }
                else
                {
                    labelDueDate.ForeColor = System.Drawing.Color.Black;
                }
                this.labelIncomplete.Text = _manager.CurrentMilestone.NumberIncomplete.ToString();
                this.labelComplete.Text = _manager.CurrentMilestone.NumberComplete.ToString();
                this.labelMilestoneLabels.Text = _manager.GetLabelString(_manager.CurrentMilestone.Labels);
                // Maximum is set before Value because a Value above Maximum is rejected; five
                // tasks with two done give a bar at 2 of 5 and labels showing 3 and 2.
                progressBarMilestone.Maximum = _manager.CurrentMilestone.TaskList.Count;
                progressBarMilestone.Step = 1;
                progressBarMilestone.Value = _manager.CurrentMilestone.NumberComplete;
                // Start and end are both the due date, so the calendar selects that single day.
                monthCalendarMilestones.SelectionStart = _manager.CurrentMilestone.Due;
                monthCalendarMilestones.SelectionEnd = _manager.CurrentMilestone.Due;
                refreshTaskList();
            }
            else
            {   // Clean up entries for NULL milestone
                // The null branch blanks every milestone display and still reloads the task list,
                // which then empties.
                this.labelDueDate.Text = "";
                this.labelIncomplete.Text = "";
                this.labelComplete.Text = "";
                this.labelMilestoneLabels.Text = "";
                progressBarMilestone.Value = 0;
                _manager.CurrentMilestone = null;
                _manager.CurrentTask = null;
                refreshTaskList();
            }
        }

        private void textBoxProjectName_TextChanged(object sender, EventArgs e)
        {
            if (null == _manager)
                return;
            // Edits go straight into the current project; without one they are ignored.
            if (null != _manager.CurrentProject)
                _manager.CurrentProject.ProjectName = textBoxProjectName.Text;
        }

        private void textBoxMission_TextChanged(object sender, EventArgs e)
        {
            if (null == _manager)
                return;
            // The mission box updates the current project the same way as the name box.
            if (null != _manager.CurrentProject)
                _manager.CurrentProject.ProjectMission = textBoxMission.Text;
        }

        private void listBoxMilestones_DoubleClick(object sender, EventArgs e)
        {
            this.editMilestoneOperation();
        }

        /// <summary>
        /// Edits the current milestone in the milestone dialog and writes the dialog values back
        /// only on OK.
        /// </summary>
        private void editMilestoneOperation()
        {
            if (null == _manager)
                return;
            Milestone milestone = _manager.CurrentMilestone;
            if (null != milestone)
            {
                FormMilestone dialog = new FormMilestone();
                dialog.DueDate = milestone.Due;
                dialog.textBoxName.Text = milestone.Name;
                dialog.textBoxTag.Text = milestone.Tag;
                dialog.checkBoxArchived.Checked = milestone.Archived;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    milestone.Due = dialog.DueDate;
                    milestone.Name = dialog.textBoxName.Text;
                    milestone.Tag = dialog.textBoxTag.Text;
                    milestone.Archived = dialog.checkBoxArchived.Checked;
                    // A milestone that becomes archived while archived ones are hidden stops being
                    // current, so the rebuilt list selects its first row instead.
                    if (milestone.Archived && !_showArchivedMilestones && (milestone == _manager.CurrentMilestone))
                    {   // If the current milestone shows as archived, get rid of it if
                        // we are filtering them.
                        _manager.CurrentMilestone = null;                      
                    }
                    // Tags are rebuilt first because the edit may have introduced or removed a tag
                    // that refreshMilestoneList filters on.
                    refreshTagFilter();
                    refreshMilestoneList(_manager.CurrentProject, true);

                    RefreshReports();
                }
            }
        }

        #region Task Operations
        /// <summary>
        /// Adds a task to the current milestone through FormTask, or tells the user to create a
        /// milestone first.
        /// </summary>
        private void addTaskOperation()
        {
            if (null == _manager)
                return;
            if (null != _manager.CurrentMilestone)
            {
                FormTask dialog = new FormTask();
                // ProjectManager is set before the user and complexity combos are selected further
                // down.
                dialog.ProjectManager = _manager;
                // NewTask creates the task shown in the dialog; it joins the milestone only
                // through AddTask after OK, so Cancel leaves the milestone unchanged.
                dialog.Task = _manager.CurrentMilestone.NewTask(_manager.DefaultUser);

                dialog.TextBoxKey.Text = "";
                dialog.textBoxMilestoneDate.Text = _manager.CurrentMilestone.Due.ToShortDateString();
                dialog.dateTimePickerDue.Value = _manager.CurrentMilestone.Due;
                // 1/1/1753 is the not-completed value that FormTask's Completed checkbox handler
                // replaces with the current time.
                dialog.dateTimePickerCompletion.Value = new DateTime(1753,1,1);
                dialog.comboBoxUsers.SelectedItem = _manager.DefaultUser;
                dialog.comboBoxComplexity.SelectedItem = _manager.Complexities.GetLeastComplex();

                dialog.numericUpDownRating.Value = 0;
                dialog.numericManDays.Value = 0;
                dialog.numericManHours.Value = 0;
                dialog.numericManMinutes.Value = 0;
                dialog.checkBoxUseManual.Checked = false;
                dialog.numericTaskCost.Value = (decimal)0.00;
                dialog.checkBoxOverrideCalculated.Checked = false;
                dialog.textBoxName.Focus();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // AddTask returns the task that receives the dialog values and becomes the
                    // current task.
                    Task task = _manager.CurrentMilestone.AddTask(dialog.Task);
                    task.TaskName = dialog.textBoxName.Text;
                    task.AssignedUserID = 
                        (dialog.comboBoxUsers.SelectedItem as User).Id;
                    task.Complexity = dialog.comboBoxComplexity.SelectedItem as ComplexityUnit;
                    task.Completed = dialog.checkBoxCompleted.Checked;
                    task.Notes = dialog.textBoxNotes.Text;
                    task.Key = dialog.TextBoxKey.Text;
                    task.Due = dialog.dateTimePickerDue.Value;
                    task.CompletedOn = dialog.dateTimePickerCompletion.Value;
                    task.Rating = Convert.ToInt32(dialog.numericUpDownRating.Value);
                    // Days, hours and minutes combine into one span; 1 day, 2 hours and 30 minutes
                    // give an estimate of 26.5 hours.
                    TimeSpan timeSpan = new TimeSpan (
                        (int)dialog.numericManDays.Value,
                        (int)dialog.numericManHours.Value,
                        (int)dialog.numericManMinutes.Value,
                        0);
                    task.ManualEstimate = timeSpan;
                    task.UseManualEstimate = dialog.checkBoxUseManual.Checked;
                    task.Cost = dialog.numericTaskCost.Value;
                    task.OverrideCalculatedCost = dialog.checkBoxOverrideCalculated.Checked;


                    // The new task is made current before the refreshes so the milestone counts,
                    // the task list and its selection include it.
                    this._manager.CurrentTask = task;
                    // Calling the listview will update the task list, so we want to
                    // make sure it fires the needed events as it docs to update the task view
                    // as well.
                    this.refreshMilestoneList(_manager.CurrentProject, true);
                    // refreshMilestoneList may already reload tasks through the selection event;
                    // this call makes sure the task list and its selection are rebuilt.
                    this.refreshTaskList();
                    this.refreshLabelForm();

                    // Reports are refreshed last, after the lists and the label form show the new
                    // task.
                    RefreshReports();
                }
            }
            else
                MessageBox.Show(Localizer.Instance.Translate("Create a Milestone first.  Then you can add tasks to the milestone."));
            
        }
        #endregion
    }
}
