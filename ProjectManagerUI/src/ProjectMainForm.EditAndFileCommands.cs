/*
 * Carries out the main form's edit, delete, note, move and file-menu commands. Most operations
 * return at once when no project manager is loaded. Otherwise they act on the manager's current
 * project, milestone, task or note, change those objects directly and then call the refresh
 * methods to redraw lists, labels and reports. Before code sets control values, it detaches the
 * TextChanged, ItemChecked or SelectedIndexChanged handlers and reattaches them afterwards, often
 * in a finally block, so that programmatic updates do not feed back into the model. The file
 * commands save the current manager before they point the project store at another file and
 * reload. A background worker checks for updates off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ProjectLib;
using CyteBex;
using MiroZa;
using DordeLor;

namespace ProjectManagerUI
{
	public partial class ProjectMainForm : System.Windows.Forms.Form, TSSubscriber.ISubscriber
	{
		/// <summary>
		/// Copies the current task into a FormTask dialog. If the user presses OK, it writes every
		/// field back and refreshes the task list, the labels and the reports. If the user cancels,
		/// the task keeps its values, apart from any purge of a missing user.
		/// </summary>
		void editTaskOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentTask)
			{
				// A task whose assigned user no longer exists has that user's id purged from the
				// task lists before the dialog opens. The combo then falls back to its first
				// entry.
				if (_manager.Users.ContainsKey(_manager.CurrentTask.AssignedUserID) == false)
					this.PurgeTaskLists(_manager.CurrentTask.AssignedUserID);

				FormTask dlg = new FormTask();
				dlg.ProjectManager = _manager;
				dlg.Task = _manager.CurrentTask;
				if (_manager.Users.ContainsKey(_manager.CurrentTask.AssignedUserID) == true)
					dlg.comboBoxUsers.SelectedItem = _manager.Users[_manager.CurrentTask.AssignedUserID];
				else
				{
					// Select Default User
					dlg.comboBoxUsers.SelectedIndex = 0;
				}
				dlg.comboBoxComplexity.SelectedItem = _manager.CurrentTask.Complexity;
				dlg.checkBoxCompleted.Checked = _manager.CurrentTask.Completed;
				dlg.textBoxName.Text = _manager.CurrentTask.TaskName;
				dlg.textBoxNotes.Text = _manager.CurrentTask.Notes;
				dlg.TextBoxKey.Text = _manager.CurrentTask.Key;
				dlg.dateTimePickerDue.Value = _manager.CurrentTask.Due;
				// DateTime(1,1,1) is DateTime.MinValue. A WinForms DateTimePicker rejects values
				// below its MinDate of 1753-01-01, so the sentinel is never assigned to the
				// control.
				if(_manager.CurrentTask.Completed == true)
					dlg.dateTimePickerCompletion.Value = _manager.CurrentTask.CompletedOn;
				else
				{
					if (_manager.CurrentTask.CompletedOn == new DateTime(1, 1, 1))
						// This is our "NULL" value, as set when created
						// Set it to the default 1/1/1753 for the controls
						dlg.dateTimePickerCompletion.Value = new DateTime(1753, 1, 1);
					else
						dlg.dateTimePickerCompletion.Value = _manager.CurrentTask.CompletedOn;
				}

				dlg.textBoxMilestoneDate.Text = _manager.CurrentMilestone.Due.ToShortDateString();
				dlg.numericUpDownRating.Value = (Decimal) _manager.CurrentTask.Rating;

				// The manual estimate is split into whole days, hours and minutes for the three
				// spinners. Any seconds are lost when it is rebuilt below.
				dlg.numericManDays.Value = (Decimal)_manager.CurrentTask.ManualEstimate.Days;
				dlg.numericManHours.Value = (Decimal)_manager.CurrentTask.ManualEstimate.Hours;
				dlg.numericManMinutes.Value = (Decimal)_manager.CurrentTask.ManualEstimate.Minutes;

				dlg.checkBoxUseManual.Checked = _manager.CurrentTask.UseManualEstimate;

				dlg.numericTaskCost.Value = _manager.CurrentTask.Cost;
				dlg.checkBoxOverrideCalculated.Checked = _manager.CurrentTask.OverrideCalculatedCost;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					_manager.CurrentTask.TaskName = dlg.textBoxName.Text;
					_manager.CurrentTask.Completed = dlg.checkBoxCompleted.Checked;
					_manager.CurrentTask.Notes = dlg.textBoxNotes.Text;
					_manager.CurrentTask.Key = dlg.TextBoxKey.Text;
					_manager.CurrentTask.Due = dlg.dateTimePickerDue.Value;
					_manager.CurrentTask.CompletedOn = dlg.dateTimePickerCompletion.Value;
					_manager.CurrentTask.AssignedUserID = (dlg.comboBoxUsers.SelectedItem as ProjectLib.User).Id;
					_manager.CurrentTask.Complexity = dlg.comboBoxComplexity.SelectedItem as ProjectLib.ComplexityUnit;
					_manager.CurrentTask.Rating = Convert.ToInt32(dlg.numericUpDownRating.Value);
					// Rebuilds the estimate with seconds fixed at zero. For example, 1 day, 2
					// hours and 30 minutes gives TimeSpan(1,2,30,0), which is 26.5 hours.
					System.TimeSpan est = new System.TimeSpan((int)dlg.numericManDays.Value, (int)dlg.numericManHours.Value, (int)dlg.numericManMinutes.Value, 0);
					_manager.CurrentTask.ManualEstimate = est;
					_manager.CurrentTask.UseManualEstimate = dlg.checkBoxUseManual.Checked;

					_manager.CurrentTask.Cost = dlg.numericTaskCost.Value;
					_manager.CurrentTask.OverrideCalculatedCost = dlg.checkBoxOverrideCalculated.Checked;

					// Cost and estimate changes affect the project totals, so the label form and
					// the reports are refreshed as well as the list.
					refreshTaskList();
					// update the project cost display
					refreshLabelForm();
					RefreshReports();
				}
			}
		}


		void toolStripButtonAddTask_Click(object sender, System.EventArgs e)
		{
			addTaskOperation();
		}

		private void tabPage1_ClientSizeChanged(object sender, System.EventArgs e)
		{
			// A column width of -2 makes the ListView size the column to its header text, or make
			// the last column fill the remaining width. This reruns whenever the tab is resized.
			columnHeaderRating.Width = -2;
		}

		private void listViewTasks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (null == _manager)
				return;

			// Clears the selection first, so an empty selection or an item whose Tag is not a Task
			// leaves no current task.
			_manager.CurrentTask = null;

			if (listViewTasks.SelectedItems.Count > 0)
			{
				ProjectLib.Task task = listViewTasks.SelectedItems[0].Tag as ProjectLib.Task;
				if (null != task)
				{
					_manager.CurrentTask = task;
				}
			}

			refreshTaskDetails(_manager.CurrentTask);
		}

		/// <summary>
		/// Fills the task detail panel from one task, or blanks it and makes the notes read-only
		/// when the task is null. The notes TextChanged handler is detached so that assigning Text
		/// here does not raise it, and the finally block reattaches it even if a lookup throws.
		/// </summary>
		private void refreshTaskDetails(ProjectLib.Task task)
		{
			if (null == _manager)
				return;

			textBoxTaskNotes.TextChanged -= new EventHandler(textBoxTaskNotes_TextChanged);

			try
			{

				// set task notes text to selected task notes.
				if (null != task)
				{
					textBoxTaskNotes.ReadOnly = false;
					textBoxTaskNotes.Text = task.Notes;
					this.labelTaskDue.Text = task.Due.ToShortDateString();
					this.refreshClockButton(task);
					labelTimeOn.Text = task.GetClockDurationString();
					labelTimeEstimate.Text = task.GetEstimatedTimeString();
					// An overridden task shows its stored Cost. Otherwise the manager calculates
					// the cost. The estimated cost is always calculated.
					if (task.OverrideCalculatedCost == true)
						labelCost.Text = task.Cost.ToString("N");
					else
						labelCost.Text = _manager.GetTaskCalculatedCost(task).ToString("N");
					labelEstimatedCost.Text = _manager.GetTaskEstimatedCost(task).ToString("N");
					if (task.Completed == false)
					{
						// Only open tasks are coloured. A result of -1 stays black, 0 turns green
						// and gets "(due today)", and any other value is shown as overdue in red.
						int compare = task.CompareDueDate();
						if (compare == -1)
						{
							this.labelTaskDue.ForeColor = Color.Black;
						}
						else
						{
							if (compare == 0)
							{
								this.labelTaskDue.ForeColor = Color.DarkGreen;
								this.labelTaskDue.Text += Localizer.Instance.Translate(" (due today)");
							}
							else
							{
								this.labelTaskDue.ForeColor = Color.DarkRed;
								this.labelTaskDue.Text += Localizer.Instance.Translate(" (overdue!)");
							}
						}
					}
					else
					{
						this.labelTaskDue.ForeColor = Color.Black;
					}

					labelRating.Text = task.Rating.ToString();
					if (task.Completed == true)
					{
						labelTaskCompleted.Text = task.CompletedOn.ToShortDateString();
					}
					else
					{
						labelTaskCompleted.Text = Localizer.Instance.Translate("Still to Do");
					}
					labelTaskCreated.Text = task.CreatedOn.ToShortDateString();
					User user = null;
					// If the assigned user is gone, the display falls back to the default user and
					// also rewrites the task's AssignedUserID. Simply viewing a task can therefore
					// change it.
					if (_manager.Users.ContainsKey(task.AssignedUserID) == true)
					{
						user = _manager.Users[task.AssignedUserID];
					}
					else
					{
						user = _manager.DefaultUser;
						this.PurgeTaskLists(task.AssignedUserID);
						task.AssignedUserID = user.Id;
					}
					labelOwner.Text = user.FirstName + " " + user.LastName;
				}
				else
				{
					textBoxTaskNotes.ReadOnly = true;
					textBoxTaskNotes.Text = "";
					labelTaskDue.Text = "";
					labelOwner.Text = "";
					labelTaskCompleted.Text = "";
					labelTaskCreated.Text = "";
					labelRating.Text = "";
					labelTimeOn.Text = "";
					labelCost.Text = "";
					labelTimeEstimate.Text = "";
					labelEstimatedCost.Text = "";
					this.refreshClockButton(null);
				}
			}
			finally
			{
				textBoxTaskNotes.TextChanged += new EventHandler(textBoxTaskNotes_TextChanged);
			}
		}



		private void listViewTasks_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			this.completeTaskOperation(e);
		}

		/// <summary>
		/// Marks the checked item's task complete or incomplete and rebuilds the task views. Both
		/// list handlers are detached first because repopulating the list checks items and changes
		/// the selection, which would otherwise re-enter this method. BeginUpdate and EndUpdate
		/// suspend redrawing, and the finally block restores both the handlers and the drawing.
		/// </summary>
		private void completeTaskOperation(ItemCheckedEventArgs e)
		{
			listViewTasks.BeginUpdate();
			listViewTasks.ItemChecked -= new System.Windows.Forms.ItemCheckedEventHandler(this.listViewTasks_ItemChecked);
			listViewTasks.SelectedIndexChanged -= new System.EventHandler(this.listViewTasks_SelectedIndexChanged);
			try
			{
				ProjectLib.Task task = e.Item.Tag as ProjectLib.Task;
				if (task != null)
				{
					task.Completed = e.Item.Checked;
					setTaskGroupHeaders();
					// populateTaskListing runs with _loadTasks cleared. Rebuilding the list loses
					// the old selection, so selectTaskViewItem and refreshTaskDetails restore it
					// afterwards.
					_loadTasks = false;
					this.populateTaskListing();
					selectTaskViewItem();
					refreshLabelForm();
					RefreshReports();
					selectMilestoneOperation();
					refreshTaskDetails(_manager.CurrentTask);
				}
			}
			finally
			{
				listViewTasks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewTasks_ItemChecked);
				listViewTasks.SelectedIndexChanged += new System.EventHandler(this.listViewTasks_SelectedIndexChanged);
				listViewTasks.EndUpdate();
			}

		}

		private void editTaskToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.editTaskOperation();
		}

		private void settingsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.editSettingsOperation();
		}

		/// <summary>
		/// On OK, reloads the settings the dialog saved and applies them to both timers.
		/// </summary>
		private void editSettingsOperation()
		{
			if (null == _manager)
				return;

			FormSettings dlg = new FormSettings();
			dlg.ProjectManager = _manager;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Properties.Settings.Default.Reload();
				_refreshTimer.Interval = Properties.Settings.Default.AutoRefreshTime;
				// AutoSaveTime is in minutes and the timer interval is in milliseconds. For
				// example, 5 gives 300000. AutoRefreshTime is used as milliseconds directly.
				timerAutoSave.Interval = Convert.ToInt32(Properties.Settings.Default.AutoSaveTime * 60000);

				if (Properties.Settings.Default.AutoSaveEnabled == true)
				{
					timerAutoSave.Enabled = true;
				}
				else
				{
					timerAutoSave.Enabled = false;
				}
				if (Properties.Settings.Default.AutoRefreshEnabled == true)
					_refreshTimer.Enabled = true;
				else
					_refreshTimer.Enabled = false;
			}
		}

		private void saveProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// In a trial copy, every manual save first shows the days-left notice.
			this.trialLicenseCheck();
			this.saveProjectManager(false);
		}

		private void editProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.editProjectOperation();
		}

		/// <summary>
		/// Edits the current project through FormProject. An owner id that is no longer in Users is
		/// replaced by the default user before the dialog opens, and this change stays even if the
		/// dialog is cancelled.
		/// </summary>
		private void editProjectOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentProject)
			{
				FormProject dlg = new FormProject();

				dlg.ProjectManager = _manager;
				dlg.Project = _manager.CurrentProject;
				dlg.textBoxName.Text = _manager.CurrentProject.ProjectName;
				dlg.textBoxMission.Text = _manager.CurrentProject.ProjectMission;
				dlg.checkBoxArchived.Checked = _manager.CurrentProject.Archived;
				dlg.numericProjectBudget.Value = _manager.CurrentProject.Cost;
				dlg.textBoxCalculatedCost.Text = _manager.GetProjectCalculatedCost(_manager.CurrentProject, true).ToString("N");
				dlg.textBoxEstimatedCost.Text = _manager.GetProjectEstimatedCost(_manager.CurrentProject, true).ToString("N");
				if (_manager.Users.ContainsKey(_manager.CurrentProject.OwnerId) == true)
					dlg.comboBoxUsers.SelectedItem = _manager.Users[_manager.CurrentProject.OwnerId];
				else
				{
					_manager.CurrentProject.OwnerId = _manager.DefaultUser.Id;
					dlg.comboBoxUsers.SelectedItem = _manager.Users[_manager.CurrentProject.OwnerId];
				}
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					_manager.CurrentProject.ProjectName = dlg.textBoxName.Text;
					_manager.CurrentProject.ProjectMission = dlg.textBoxMission.Text;
					_manager.CurrentProject.OwnerId = (dlg.comboBoxUsers.SelectedItem as ProjectLib.User).Id;
					_manager.CurrentProject.Archived = dlg.checkBoxArchived.Checked;
					_manager.CurrentProject.Cost = dlg.numericProjectBudget.Value;
					// Archiving the project also deselects it, so no archived project remains
					// current.
					if (_manager.CurrentProject.Archived == true)
						_manager.CurrentProject = null;
					refreshProjectList();
					RefreshReports();
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Localizer.Instance.Translate("Create a project first, then you can edit it."));
			}
		}

		/// <summary>
		/// Compares each milestone's due date, without its time, to the clicked day and selects the
		/// first milestone that matches.
		/// </summary>
		private void monthCalendarMilestones_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			foreach (ListViewItem item in milestoneListView1.Items)
			{
				ProjectLib.Milestone milestone = item.Tag as ProjectLib.Milestone;
				if (null != milestone)
				{
					DateTime date = milestone.Due.Date;
					if (date == e.Start)
					{
						this.selectMilestoneListItem(milestone);
						break;
					}
				}
			}
		}

		private void deleteTaskToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.deleteTaskOperation();
		}

		/// <summary>
		/// After confirmation, removes the current task from the current milestone and rebuilds the
		/// milestone list, which also reselects the milestone and the labels.
		/// </summary>
		private void deleteTaskOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentTask)
			{
				if (DialogResult.OK == MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the current Task?"), "Delete Task", MessageBoxButtons.OKCancel))
				{
					_manager.CurrentMilestone.DeleteTask(_manager.CurrentTask);
					refreshMilestoneList(_manager.CurrentProject, true);
					selectMilestoneOperation();
					refreshLabelForm();
					RefreshReports();
				}
			}
		}

		private void deleteMilestoneOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentMilestone)
			{
				if (DialogResult.OK == MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the current Milestone?"), "Delete Milestone", MessageBoxButtons.OKCancel))
				{
					// The task list shown belonged to the deleted milestone, so it is cleared
					// directly, and the tag filter is rebuilt.
					_manager.CurrentProject.DeleteMilestone(_manager.CurrentMilestone);
					_manager.CurrentMilestone = null;
					listViewTasks.Items.Clear();
					refreshTagFilter();
					refreshMilestoneList(_manager.CurrentProject, true);
					RefreshReports();
				}
			}
		}

		private void deleteProjectOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentProject)
			{
				if (DialogResult.OK == MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the current Project?"), "Delete Project", MessageBoxButtons.OKCancel))
				{
					// Removes the project from the manager's dictionary by its Id and clears the
					// current project before the list is redrawn.
					_manager.Projects.Remove(_manager.CurrentProject.Id);
					_manager.CurrentProject = null;
					refreshProjectList();
					RefreshReports();
				}
			}
		}

		private void deleteMilestoneToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			deleteMilestoneOperation();
		}

		private void deleteProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			deleteProjectOperation();
		}

		private void trashCompletedTasksToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.trashCompletedTasksOperation();
		}

		private void trashCompletedTasksOperation()
		{
			if (null == _manager)
				return;
			// The confirmation is asked before the check for a current milestone. Cancelling does
			// nothing, and with no milestone the OK is silently ignored.
			if (DialogResult.OK != MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to trash all completed tasks?"), "Trash Completed", MessageBoxButtons.OKCancel))
				return;
			if (null != _manager.CurrentMilestone)
			{
				// Copies the tasks into a separate list first, because removing entries from the
				// TaskList dictionary while it is being enumerated would throw
				// InvalidOperationException.
				LinkedList<ProjectLib.Task> list = new LinkedList<ProjectLib.Task>();
				foreach (KeyValuePair<Guid, ProjectLib.Task> diclist in _manager.CurrentMilestone.TaskList)
				{
					list.AddLast(diclist.Value);
				}
				foreach (ProjectLib.Task t in list)
				{
					if (t.Completed == true)
						_manager.CurrentMilestone.TaskList.Remove(t.Id);
				}
				refreshTaskList();
				refreshLabelForm();
				RefreshReports();
			}

		}

		private void toolTip1_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
		{
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MainAboutBox aboutScreen = new MainAboutBox();
			aboutScreen.ShowDialog();
		}

		private void toolStripButtonAddNote_Click(object sender, System.EventArgs e)
		{
			addNoteOperation();
		}

		private void addNoteOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentProject)
			{
				// Creates a note with a translated default name and empty text in the current
				// project and makes it the current note.
				ProjectLib.Note note = _manager.CurrentProject.AddNote(Localizer.Instance.Translate("New Note"), "");
				_manager.CurrentNote = note;
				refreshNoteList();
				RefreshReports();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Localizer.Instance.Translate("Create a project first.  Then you can add notes to the project."));
			}
		}

		private void listBoxNotes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (null == _manager)
				return;
			if (listViewNotes.SelectedItems.Count == 0)
				return;
			// An item whose Tag is not a Note sets the current note to null, which disables the
			// editors.
			_manager.CurrentNote = listViewNotes.SelectedItems[0].Tag as ProjectLib.Note;
			selectNoteOperation();
		}

		/// <summary>
		/// With a current note, assigning the text boxes raises their TextChanged handlers, which
		/// write the same values back. With no note, the handlers are detached while the boxes are
		/// cleared, so the name handler does not blank the selected list row's name column.
		/// </summary>
		private void selectNoteOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentNote)
			{
				textBoxNoteName.Enabled = true;
				textBoxNote.Enabled = true;
				textBoxNoteName.Text = _manager.CurrentNote.Name;
				textBoxNote.Text = _manager.CurrentNote.Description;

			}
			else
			{
				this.textBoxNote.TextChanged -= new EventHandler(textBoxNote_TextChanged);
				this.textBoxNoteName.TextChanged -= new EventHandler(textBoxNoteName_TextChanged);
				textBoxNoteName.Text = "";
				textBoxNote.Text = "";
				textBoxNoteName.Enabled = false;
				textBoxNote.Enabled = false;
				this.textBoxNote.TextChanged += new EventHandler(textBoxNote_TextChanged);
				this.textBoxNoteName.TextChanged += new EventHandler(textBoxNoteName_TextChanged);
			}
		}

		private void textBoxNote_TextChanged(object sender, System.EventArgs e)
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentNote)
				_manager.CurrentNote.Description = textBoxNote.Text;
		}

		/// <summary>
		/// Keeps column 1 of the selected notes row in step with each keystroke. A full list
		/// rebuild waits until the note editor loses focus.
		/// </summary>
		private void textBoxNoteName_TextChanged(object sender, System.EventArgs e)
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentNote)
				_manager.CurrentNote.Name = textBoxNoteName.Text;
			if (listViewNotes.SelectedItems.Count > 0)
			{
				ListViewItem item = listViewNotes.SelectedItems[0];
				item.SubItems[1].Text = textBoxNoteName.Text;
			}
		}

		private void textBoxNote_Leave(object sender, System.EventArgs e)
		{
			refreshNoteList();
		}

		private void toolStripButtonDeleteNote_Click(object sender, System.EventArgs e)
		{
			deleteNoteOperation();
		}

		private void deleteNoteOperation()
		{
			if (null == _manager)
				return;
			if (null != _manager.CurrentNote)
			{

				if (null != _manager.CurrentProject)
				{
					// Requires both a current note and a current project, because the project owns
					// the note being deleted.
					if (DialogResult.OK == MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to delete the current note?"), Localizer.Instance.Translate("Delete Note"), MessageBoxButtons.OKCancel))
					{
						_manager.CurrentProject.DeleteNote(_manager.CurrentNote);
						_manager.CurrentNote = null;
						refreshNoteList();
					}
				}
			}
		}

		/// <summary>
		/// Moves the given tasks from one milestone to another. It needs two different non-null
		/// milestones and at least one task. Each task gets the target milestone's Id and a Rating
		/// reset to 0, is added to the target and then removed from the source by Id. The current
		/// task is then cleared.
		/// </summary>
		private void moveTaskToMilestoneOperation(ProjectLib.Milestone to, ProjectLib.Milestone from, List<ProjectLib.Task> tasks)
		{
			if (null == _manager)
				return;
			if (to != null && from != null && to != from && tasks.Count > 0)
			{
				foreach (ProjectLib.Task task in tasks)
				{
					task.MilestoneId = to.Id;
					task.Rating = 0;
					to.AddTask(task);
					from.TaskList.Remove(task.Id);
				}
				_manager.CurrentTask = null;
				refreshMilestoneList(_manager.CurrentProject, true);
				this.refreshLabelForm();
			}
		}

		private void moveSelectedToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (null == _manager)
				return;
			ProjectLib.Milestone to = toolStripComboBoxMoveMilestones.SelectedItem as ProjectLib.Milestone;
			List<ProjectLib.Task> tasks = new List<ProjectLib.Task>();
			foreach (ListViewItem item in listViewTasks.SelectedItems)
			{
				tasks.Add(item.Tag as ProjectLib.Task);
			}
			moveTaskToMilestoneOperation(to, _manager.CurrentMilestone, tasks);
		}

		private void moveIncompleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			moveIncompleteTaskToMilestoneOperation();
		}

		/// <summary>
		/// Moves every incomplete task of the current milestone to the milestone chosen in the
		/// toolbar combo. Nothing happens if no target is chosen or the target is the current
		/// milestone.
		/// </summary>
		private void moveIncompleteTaskToMilestoneOperation()
		{
			if (null == _manager)
				return;
			ProjectLib.Milestone to = toolStripComboBoxMoveMilestones.SelectedItem as ProjectLib.Milestone;
			if (to != null)
			{
				if (to != _manager.CurrentMilestone)
				{
					// The incomplete tasks are copied out first, because the loop below removes
					// them from the dictionary being read.
					LinkedList<ProjectLib.Task> list = new LinkedList<ProjectLib.Task>();
					foreach (KeyValuePair<Guid, ProjectLib.Task> diclist in _manager.CurrentMilestone.TaskList)
					{
						if (!diclist.Value.Completed)
						{
							list.AddLast(diclist.Value);
						}
					}
					foreach (ProjectLib.Task t in list)
					{
						to.AddTask(t);
						_manager.CurrentMilestone.TaskList.Remove(t.Id);
						_manager.CurrentTask = null;
					}
					refreshMilestoneList(_manager.CurrentProject, true);
					this.refreshLabelForm();
				}
			}
		}


		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Starts in the application folder. Because RestoreDirectory is false, the process's
			// current directory follows the folder the user picks.
			openFileDialog1.RestoreDirectory = false;
			openFileDialog1.CheckPathExists = true;
			openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				openProjectFileOperation(openFileDialog1.FileName);
			}
		}

		/// <summary>
		/// saveProjectManager silently skips read-only or locked files, so an unsaved change to
		/// such a file is lost when another file is opened.
		/// </summary>
		private void openProjectFileOperation(string fileName)
		{
			this.saveProjectManager(false);  // In case any changes, save them first.
			_filename = fileName;
			loadProjectManager();			// load new file
		}

		private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				_filename = saveFileDialog1.FileName;
				this.toolStripStatusLabelFile.Text = _filename;
				// Releases the lock on the old source and retargets the store. The read-only and
				// locked flags are cleared so that the following save is not skipped and writes
				// the current data into the new file, which is then reloaded.
				_projectStore.Unlock(false);
				_projectStore.Source = _filename;
				_readOnly = false;
				_locked = false;
				this.setReadOnlyMode();
				this.saveProjectManager(false);  // In case any changes, save them first.
				loadProjectManager();			// load new file
			}
		}


		private void newToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.newProjectFileOperation();
		}

		/// <summary>
		/// Lets the user choose a new project file, saves the current manager to its old file and
		/// then builds a fresh manager with a default user and a default project. That manager is
		/// saved into the new file. Returns true only when the dialog is accepted.
		/// </summary>
		private bool newProjectFileOperation()
		{
			saveFileDialog1.Title = Localizer.Instance.Translate("Create New Project File");
			// _filename is reset to projects.pmd in the current directory before the dialog opens,
			// so it keeps that value even when the user cancels.
			_filename = Directory.GetCurrentDirectory() + "\\projects.pmd";
			saveFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();
			saveFileDialog1.FileName = "projects.pmd";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// if current project save it first.
				this.saveProjectManager(false);   // save without nag screen
				_filename = saveFileDialog1.FileName;
				_projectStore.Unlock(false);
				_projectStore.Source = _filename;
				toolStripStatusLabelFile.Text = _filename;
				// create new project manager.
				_manager = null;
				_manager = new ProjectLib.ProjectManager();
				_manager.GetLicense();
				ProjectLib.User defaultUser = _manager.AddUser("User", "Default");
				_manager.DefaultUser = defaultUser;
				_manager.CurrentProject = _manager.AddProject("Default Project", defaultUser);
				refreshProjectList();
				this.saveProjectManager(false);   // save without nag screen
				return true;
			}
			else
			{
				return false;
			}

		}

		private void checkForUpdatesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// RunWorkerAsync throws InvalidOperationException while the worker is busy, so
			// repeated clicks are ignored until the running check finishes. The true argument is
			// passed on as NotifyAllTypes.
			if (!this.backgroundWorkerVersionCheck.IsBusy)
				this.backgroundWorkerVersionCheck.RunWorkerAsync(true);
		}

		/// <summary>
		/// Runs on the worker thread and touches no controls. Any exception from the update check
		/// becomes a null Result. The argument is true for a manual check and false for the startup
		/// check.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			UpdateManager man = new UpdateManager();
			man.Url = ProjectManagerUI.Update.Default.VersionCheckURL;
			try
			{
				UpdateResults ur = man.CheckForUpdate();
				if (ur != null)
					ur.NotifyAllTypes = (Boolean)e.Argument;
				e.Result = ur;
			}
			catch
			{
				e.Result = null;
			}
		}

	}
}
