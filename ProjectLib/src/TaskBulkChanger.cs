/*
 * Lets the user change many tasks at once through a modal TaskBulkChangeForm, then applies each
 * change the form marks as enabled to every task in the list. For an empty list, no dialog is
 * shown and false is returned. Tasks change only when the dialog closes with OK, and only then is
 * true returned.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace ProjectLib
{
    /// <summary>
    /// Utility class for performing bulk changes on a list of tasks
    /// </summary>
    public class TaskBulkChanger : IBulkChanger<Task>
    {
        public bool BulkChange(ProjectManager manager, List<Task> items)
        {
            bool rc = false;
            // Returning here means the form is never created or shown.
            if(items.Count == 0) return false;

            TaskBulkChangeForm dlg = new TaskBulkChangeForm();
            dlg.Manager = manager;      // pass to form

            if(DialogResult.OK == dlg.ShowDialog())
            {
                foreach(Task task in items)
                {
                    if(dlg.ChangeDueDate)
                    {
                        task.Due = dlg.DueDate;
                    }
                    if(dlg.ChangeRating)
                    {
                        task.Rating = dlg.Rating;
                    }
                    // Setting Completed to true also stamps the completion time and clocks the
                    // task out, through the Task setter.
                    if(dlg.ChangeCompleted) task.Completed = dlg.Completed;
                    if(dlg.ChangeOwner)
                    {
                        task.AssignedUserID = dlg.User.Id;
                    }
                    if(dlg.ChangeMilestone)
                    {
                        // need to move it to another milstone
                        Milestone milestone = manager.CurrentProject.Milestones[task.MilestoneId];
                        // A task is not moved when its milestone lookup gives null or when it
                        // already sits in the chosen milestone. The task is added to the new
                        // milestone before it is removed from the old one. Its rating is reset to
                        // zero only when the rating change is off, so a rating set earlier in this
                        // loop survives the move.
                        if(null != milestone && milestone != dlg.Milestone)
                        {
                            task.MilestoneId = dlg.Milestone.Id;
                            // we are being moved - so reset the rating unless it is being changed
                            if(!dlg.ChangeRating) task.Rating = 0;
                            // add to new list
                            dlg.Milestone.AddTask(task);
                            // remove from old list
                            milestone.TaskList.Remove(task.Id);
                        }
                    }
                    if(dlg.ChangeLabels)
                    {
                        // add/remove labels
                        foreach(Label label in dlg.Labels)
                        {
                            // RemoveLabels switches the whole chosen label set between adding to
                            // and removing from each task.
                            if(!dlg.RemoveLabels)
                            {
                                task.AddLabel(label);
                            }
                            else
                            {
                                task.Labels.Remove(label);
                            }
                        }
                    }
                }
                rc = true;
            }
            // The form is disposed whether or not the user confirmed.
            dlg.Dispose();

            return rc;

        }
    }
}
