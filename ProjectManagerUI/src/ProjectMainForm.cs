/*
 * Part of the main window: it declares the window's controls and the state its handlers share, and
 * it handles several menu commands. The lock commands read the lock from _projectStore. One shows
 * the lock; the other asks for an OK, releases the lock and reloads through loadProjectManager.
 * Refresh, online help and the buy page each pass straight to a single call. The bulk task change
 * collects the Task objects tagged on the selected list rows and hands them, with _manager, to a
 * BulkChangeManager. It calls Signal only when that change reports success. Text shown to the user
 * goes through Localizer.Instance.Translate first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ProjectLib;
using ProjectQueries;
using ProjectControls;

using CyteBex;
using MiroZa;

using DordeLor;
using TSSubscriber;
using Label = System.Windows.Forms.Label;

namespace ProjectManagerUI
{
	public partial class ProjectMainForm : Form, ISubscriber
	{
        /// <summary>
        /// Controls of the window. Of these, the handlers below use only listViewTasks, whose
        /// selected rows carry their Task in Tag, and helpProvider1, whose HelpNamespace names the
        /// online help.
        /// </summary>
        private StatusStrip statusStripMainForm;
        private MenuStrip menuStripMainForm;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStrip toolStripMainForm;
        private ToolStripComboBox toolStripComboBoxProjects;
        private TabControl tabControl1;
        private TabPage tabPageTasks;
        private TabPage tabPageNotes;
        private GroupBox groupBox1;
        private GroupBox groupBoxMilestones;
        private Label label1;
        private Label labelDueDate;
        private TextBox textBoxProjectName;
        /// <summary>
        /// toolStripMenuItemChangeTasks_Click reads each selected row's Tag back as a Task, so
        /// every row added to this list must carry its Task there.
        /// </summary>
        private AutoListView listViewTasks;
        private ColumnHeader columnHeaderTask;
        private GroupBox groupBoxTaskDetails;
        private ToolStrip toolStripTask;
        private ToolStripButton toolStripButtonAddTask;
        private ContextMenuStrip contextMenuStripTasks;
        private ToolStripMenuItem editTaskToolStripMenuItem;
        private TextBox textBoxTaskNotes;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private TextBox textBoxMission;
        private ToolStripMenuItem saveProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem deleteTaskToolStripMenuItem;
        private ToolStripMenuItem tasksToolStripMenuItem;
        private ToolStripMenuItem addTaskToolStripMenuItem;
        private ToolStripMenuItem editTaskToolStripMenuItem1;
        private ToolStripMenuItem projectsToolStripMenuItem;
        private ToolStripMenuItem milestonesToolStripMenuItem;
        private ToolStripMenuItem addMilestoneToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem deleteTaskToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem deleteMilestoneToolStripMenuItem;
        private ToolStripMenuItem editMilestoneToolStripMenuItem;
        private ToolStripMenuItem addProjectToolStripMenuItem1;
        private ToolStripMenuItem editProjectToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem deleteProjectToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ContextMenuStrip contextMenuStripMilestones;
        private ToolStripMenuItem deleteMilestoneToolStripMenuItem1;
        private ToolStripMenuItem trashCompletedTasksToolStripMenuItem;
        private Label labelComplete;
        private Label labelIncomplete;
        private ToolStrip toolStripMilestones;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ProgressBar progressBarMilestone;
        private ToolStrip toolStripNotes;
        private ToolStripButton toolStripButtonAddNote;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonDeleteNote;
        private TextBox textBoxNote;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripComboBox toolStripComboBoxMoveMilestones;
        private ToolStripMenuItem moveSelectedToolStripMenuItem;
        private ToolStripMenuItem moveIncompleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripStatusLabel toolStripStatusLabelFile;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private BackgroundWorker backgroundWorkerVersionCheck;
        private Timer timerAutoSave;
        private ToolStripMenuItem increaseRatingToolStripMenuItem;
        private ToolStripMenuItem decreaseRatingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolStripButtonIncrease;
        private ToolStripButton toolStripButtonDecrease;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolStripMenuItemExport;
        private MonthCalendar monthCalendarMilestones;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem1;
        private ToolStripMenuItem editMilestoneToolStripMenuItem1;
        private ToolStripComboBox toolStripComboBoxTagFilter;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem viewArchivedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem viewArchivedProjectsToolStripMenuItem;
        private ToolStripMenuItem visitBranoTecToolStripMenuItem;
        private ToolStripMenuItem supportAndForumToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ColumnHeader columnHeaderRating;
        private GroupBox groupBoxTaskSummary;
        private Label labelRating;
        private Label label7;
        private Label labelTaskCreated;
        private Label label6;
        private Label labelTaskCompleted;
        private Label label4;
        private Label labelOwner;
        private Label label2;
        private Label labelTaskDue;
        private Label label3;
        private LinkLabel linkLabelHideSummary;
        private ToolStripMenuItem labelManagerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox comboBoxTaskLabels;
        private ToolStripMenuItem addLabelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton toolStripButtonClockInOut;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem labelItToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem labelItToolStripMenuItem1;
        private ToolStripMenuItem labelItToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox comboBoxMilestoneLabels;
        private Label labelMilestoneLabels;
        private ToolStripMenuItem labelItToolStripMenuItemLabelProject;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripButton toolStripButtonLabelProject;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private Label label5;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label8;
        private FlowLayoutPanel flowLayoutPanel2;
        private LinkLabel linkLabelShowCalendar;
        private ColumnHeader columnHeaderLabels;
        private MilestoneListView milestoneListView1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem clockInToolStripMenuItem;
        private ToolStripButton toolStripButtonClockIn;
        private ToolStripSeparator toolStripSeparator16;
        private Label label9;
        private Label labelTimeOn;
        private Label label10;
        private Label labelCost;
        private ToolStripMenuItem globalClockOutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton toolStripButtonProjectClockInOut;
        private Label labelTimeEstimate;
        private Label label12;
        private Label labelEstimatedCost;
        private Label label14;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem toolStripMenuItemChangeTasks;
        private AutoListView listViewNotes;
        private ColumnHeader columnHeaderDate;
        private ColumnHeader columnHeaderName;
        private TextBox textBoxNoteName;
        private GroupBox groupBoxNoteDetail;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripButton toolStripButtonNoteLabel;
        private ColumnHeader columnHeaderLabel;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox comboBoxNoteLabels;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripMenuItem lockedModeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripDropDownButton toolStripDropDownButtonLockInfo;
        private ToolStripMenuItem toolStripMenuItemSeeLockInfo;
        private ToolStripMenuItem releaseLockToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripMenuItem seeLockInformationToolStripMenuItem;
        private ToolStripMenuItem onLineHelpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator41;
        /// <summary>
        /// onLineHelpToolStripMenuItem_Click opens the HelpNamespace set here; Help.ShowHelp takes
        /// it as either a help file path or a URL.
        /// </summary>
        private HelpProvider helpProvider1;
        private ToolStripMenuItem checkOutProVersionToolStripMenuItem;

        /// <summary>
        /// Static, so every instance of the form shares one licence. It holds a TSLicense, the type
        /// that LicenseManager.Validate hands back for a licensed type in the tests.
        /// </summary>
        public static TSLicense License;

        /// <summary>
        /// The project model the window works on. It may be null, and
        /// toolStripMenuItemChangeTasks_Click does nothing until it is set.
        /// </summary>
        private ProjectManager _manager;
        private FormLabels _labelForm;
        private Timer _refreshTimer;
        /// <summary>
        /// Source of lock details. LockInfo is null when the file is not locked, and Unlock
        /// releases the lock that such a value describes.
        /// </summary>
        private IProjectStore _projectStore;
        private List<ReportSurfaceControl> _reportControls;

        /// <summary>
        /// Disposes the components container only on an explicit Dispose (disposing true) and only
        /// when the container exists. base.Dispose runs in every case, so the form's child controls
        /// and handle are released even without a container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Refresh command; refreshProjectManager does all the work.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            refreshProjectManager();
        }

        /// <summary>
        /// A null LockInfo is taken to mean the file is unlocked. Otherwise the machine name, IP
        /// address and lock time fill the translated format text in that order. A translation must
        /// therefore keep the placeholders {0} to {2} and add no higher index, or string.Format
        /// throws a FormatException.
        /// </summary>
        private void seeLockInformationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LockInformation info = _projectStore.LockInfo;
            if (null == info)
                MessageBox.Show(Localizer.Instance.Translate("The file is not locked."));
            else
                MessageBox.Show(string.Format(Localizer.Instance.Translate("Locked by {0} ({1}) since {2}."), info.MachineName, info.IPAddress, info.LockTime),
                    Localizer.Instance.Translate("Lock Information"));
        }

        /// <summary>
        /// Releases the lock after an OK/Cancel confirmation. With no lock it returns before asking
        /// anything.
        /// </summary>
        private void releaseLockToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LockInformation info = _projectStore.LockInfo;
            if (null == info)
                return;
            if (DialogResult.OK == MessageBox.Show(Localizer.Instance.Translate("Are you sure you want to release the lock on this file?"), Localizer.Instance.Translate("Release Lock"), MessageBoxButtons.OKCancel))
            {
                // The lock is released first and the project is then loaded again, so the window
                // shows the store as it is once the lock is gone. Cancel, or closing the box,
                // leaves both untouched.
                _projectStore.Unlock(info, true);
                loadProjectManager();
            }
        }

        /// <summary>
        /// Opens the help location set on helpProvider1, with this form as the parent.
        /// </summary>
        private void onLineHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }

        /// <summary>
        /// Opens the purchase page through goToBuyPage.
        /// </summary>
        private void checkOutProVersionToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            goToBuyPage();
        }

        /// <summary>
        /// Changes several tasks at once. The Task of each selected row goes into a list in
        /// selection order, and a BulkChangeManager bound to _manager applies one change to all of
        /// them.
        /// </summary>
        private void toolStripMenuItemChangeTasks_Click(object sender, System.EventArgs e)
        {
            // With no project model yet there is nothing to change.
            if (null == _manager)
                return;
            List<Task> tasks = new List<Task>();
            foreach (ListViewItem item in listViewTasks.SelectedItems)
                tasks.Add(item.Tag as Task);
            BulkChangeManager bulkChange = new BulkChangeManager();
            bulkChange.Manager = _manager;
            // Because of the &&, an empty selection never reaches BulkChange. Signal runs only
            // when BulkChange returns true, with the BulkChangeManager type as the subject and no
            // extra data.
            if (tasks.Count > 0 && bulkChange.BulkChange(typeof(Task), tasks))
                Signal(this, typeof(BulkChangeManager), null);
        }
    }
}
