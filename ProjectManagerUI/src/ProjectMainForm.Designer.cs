namespace ProjectManagerUI
{
    partial class ProjectMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStripMainForm = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.lockedModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seeLockInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editProjectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.labelItToolStripMenuItemLabelProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.viewArchivedProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.globalClockOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.milestonesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.labelItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.viewArchivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTaskToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTaskToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.increaseRatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.decreaseRatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.addLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxMoveMilestones = new System.Windows.Forms.ToolStripComboBox();
            this.moveSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveIncompleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.trashCompletedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.clockInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onLineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.visitBranoTecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportAndForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.checkOutProVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMainForm = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxProjects = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLabelProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonProjectClockInOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxTagFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxMilestoneLabels = new System.Windows.Forms.ToolStripComboBox();
            this.statusStripMainForm = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonLockInfo = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemSeeLockInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTasks = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMission = new System.Windows.Forms.TextBox();
            this.groupBoxMilestones = new System.Windows.Forms.GroupBox();
            this.toolStripMilestones = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.milestoneListView1 = new ProjectControls.MilestoneListView();
            this.monthCalendarMilestones = new System.Windows.Forms.MonthCalendar();
            this.linkLabelShowCalendar = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.labelDueDate = new System.Windows.Forms.Label();
            this.labelIncomplete = new System.Windows.Forms.Label();
            this.progressBarMilestone = new System.Windows.Forms.ProgressBar();
            this.labelComplete = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.labelMilestoneLabels = new System.Windows.Forms.Label();
            this.toolStripTask = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonIncrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDecrease = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClockIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonClockInOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxTaskLabels = new System.Windows.Forms.ToolStripComboBox();
            this.listViewTasks = new DordeLor.AutoListView();
            this.columnHeaderTask = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLabels = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRating = new System.Windows.Forms.ColumnHeader();
            this.groupBoxTaskDetails = new System.Windows.Forms.GroupBox();
            this.textBoxTaskNotes = new System.Windows.Forms.TextBox();
            this.groupBoxTaskSummary = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTaskDue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOwner = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelRating = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTaskCreated = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTaskCompleted = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelTimeOn = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelTimeEstimate = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelCost = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelEstimatedCost = new System.Windows.Forms.Label();
            this.linkLabelHideSummary = new System.Windows.Forms.LinkLabel();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.toolStripNotes = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDeleteNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoteLabel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.comboBoxNoteLabels = new System.Windows.Forms.ToolStripComboBox();
            this.listViewNotes = new DordeLor.AutoListView();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLabel = new System.Windows.Forms.ColumnHeader();
            this.groupBoxNoteDetail = new System.Windows.Forms.GroupBox();
            this.textBoxNoteName = new System.Windows.Forms.TextBox();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.contextMenuStripTasks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.labelItToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemChangeTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMilestones = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMilestoneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMilestoneToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.labelItToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerVersionCheck = new System.ComponentModel.BackgroundWorker();
            this.timerAutoSave = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.menuStripMainForm.SuspendLayout();
            this.toolStripMainForm.SuspendLayout();
            this.statusStripMainForm.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageTasks.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxMilestones.SuspendLayout();
            this.toolStripMilestones.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.toolStripTask.SuspendLayout();
            this.groupBoxTaskDetails.SuspendLayout();
            this.groupBoxTaskSummary.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.toolStripNotes.SuspendLayout();
            this.groupBoxNoteDetail.SuspendLayout();
            this.contextMenuStripTasks.SuspendLayout();
            this.contextMenuStripMilestones.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMainForm
            // 
            this.menuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.projectsToolStripMenuItem,
            this.milestonesToolStripMenuItem,
            this.tasksToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMainForm.Location = new System.Drawing.Point(0, 0);
            this.menuStripMainForm.Name = "menuStripMainForm";
            this.menuStripMainForm.Size = new System.Drawing.Size(884, 24);
            this.menuStripMainForm.TabIndex = 0;
            this.menuStripMainForm.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator11,
            this.saveProjectToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator10,
            this.importToolStripMenuItem,
            this.toolStripMenuItemExport,
            this.toolStripSeparator15,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator38,
            this.lockedModeToolStripMenuItem,
            this.toolStripSeparator40,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 22);
            this.toolStripMenuItem1.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newToolStripMenuItem.Text = "New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveProjectToolStripMenuItem.Text = "Save";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importToolStripMenuItem.Text = "Import";
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExport.Text = "Export";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(177, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            this.toolStripSeparator38.Size = new System.Drawing.Size(177, 6);
            // 
            // lockedModeToolStripMenuItem
            // 
            this.lockedModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seeLockInformationToolStripMenuItem});
            this.lockedModeToolStripMenuItem.Name = "lockedModeToolStripMenuItem";
            this.lockedModeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.lockedModeToolStripMenuItem.Text = "Locked Mode";
            // 
            // seeLockInformationToolStripMenuItem
            // 
            this.seeLockInformationToolStripMenuItem.Name = "seeLockInformationToolStripMenuItem";
            this.seeLockInformationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.seeLockInformationToolStripMenuItem.Text = "See Lock Information";
            this.seeLockInformationToolStripMenuItem.Click += new System.EventHandler(this.seeLockInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // projectsToolStripMenuItem
            // 
            this.projectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProjectToolStripMenuItem1,
            this.editProjectToolStripMenuItem1,
            this.toolStripSeparator7,
            this.deleteProjectToolStripMenuItem,
            this.toolStripSeparator30,
            this.labelItToolStripMenuItemLabelProject,
            this.toolStripSeparator21,
            this.viewArchivedProjectsToolStripMenuItem,
            this.toolStripSeparator24,
            this.globalClockOutToolStripMenuItem});
            this.projectsToolStripMenuItem.Name = "projectsToolStripMenuItem";
            this.projectsToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.projectsToolStripMenuItem.Text = "Projects";
            // 
            // addProjectToolStripMenuItem1
            // 
            this.addProjectToolStripMenuItem1.Name = "addProjectToolStripMenuItem1";
            this.addProjectToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.addProjectToolStripMenuItem1.Text = "Add Project...";
            this.addProjectToolStripMenuItem1.Click += new System.EventHandler(this.addProjectToolStripMenuItem_Click);
            // 
            // editProjectToolStripMenuItem1
            // 
            this.editProjectToolStripMenuItem1.Name = "editProjectToolStripMenuItem1";
            this.editProjectToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.editProjectToolStripMenuItem1.Text = "Edit Project...";
            this.editProjectToolStripMenuItem1.Click += new System.EventHandler(this.editProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(177, 6);
            // 
            // deleteProjectToolStripMenuItem
            // 
            this.deleteProjectToolStripMenuItem.Name = "deleteProjectToolStripMenuItem";
            this.deleteProjectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteProjectToolStripMenuItem.Text = "Delete Project";
            this.deleteProjectToolStripMenuItem.Click += new System.EventHandler(this.deleteProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(177, 6);
            // 
            // labelItToolStripMenuItemLabelProject
            // 
            this.labelItToolStripMenuItemLabelProject.Name = "labelItToolStripMenuItemLabelProject";
            this.labelItToolStripMenuItemLabelProject.Size = new System.Drawing.Size(180, 22);
            this.labelItToolStripMenuItemLabelProject.Text = "Label It...";
            this.labelItToolStripMenuItemLabelProject.Click += new System.EventHandler(this.labelItToolStripMenuItemLabelProject_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(177, 6);
            // 
            // viewArchivedProjectsToolStripMenuItem
            // 
            this.viewArchivedProjectsToolStripMenuItem.CheckOnClick = true;
            this.viewArchivedProjectsToolStripMenuItem.Name = "viewArchivedProjectsToolStripMenuItem";
            this.viewArchivedProjectsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.viewArchivedProjectsToolStripMenuItem.Text = "View Archived";
            this.viewArchivedProjectsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewArchivedProjectsToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(177, 6);
            // 
            // globalClockOutToolStripMenuItem
            // 
            this.globalClockOutToolStripMenuItem.Name = "globalClockOutToolStripMenuItem";
            this.globalClockOutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.globalClockOutToolStripMenuItem.Text = "Clock In / Out";
            this.globalClockOutToolStripMenuItem.Click += new System.EventHandler(this.globalClockOutToolStripMenuItem_Click);
            // 
            // milestonesToolStripMenuItem
            // 
            this.milestonesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMilestoneToolStripMenuItem,
            this.editMilestoneToolStripMenuItem,
            this.deleteMilestoneToolStripMenuItem,
            this.toolStripSeparator6,
            this.labelItToolStripMenuItem,
            this.toolStripSeparator31,
            this.viewArchivedToolStripMenuItem});
            this.milestonesToolStripMenuItem.Name = "milestonesToolStripMenuItem";
            this.milestonesToolStripMenuItem.Size = new System.Drawing.Size(72, 22);
            this.milestonesToolStripMenuItem.Text = "Milestones";
            // 
            // addMilestoneToolStripMenuItem
            // 
            this.addMilestoneToolStripMenuItem.Name = "addMilestoneToolStripMenuItem";
            this.addMilestoneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addMilestoneToolStripMenuItem.Text = "Add Milestone...";
            this.addMilestoneToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAddMilestone_Click);
            // 
            // editMilestoneToolStripMenuItem
            // 
            this.editMilestoneToolStripMenuItem.Name = "editMilestoneToolStripMenuItem";
            this.editMilestoneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editMilestoneToolStripMenuItem.Text = "Edit Milestone...";
            this.editMilestoneToolStripMenuItem.Click += new System.EventHandler(this.listBoxMilestones_DoubleClick);
            // 
            // deleteMilestoneToolStripMenuItem
            // 
            this.deleteMilestoneToolStripMenuItem.Name = "deleteMilestoneToolStripMenuItem";
            this.deleteMilestoneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteMilestoneToolStripMenuItem.Text = "Delete Milestone";
            this.deleteMilestoneToolStripMenuItem.Click += new System.EventHandler(this.deleteMilestoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // labelItToolStripMenuItem
            // 
            this.labelItToolStripMenuItem.Name = "labelItToolStripMenuItem";
            this.labelItToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.labelItToolStripMenuItem.Text = "Label It...";
            this.labelItToolStripMenuItem.Click += new System.EventHandler(this.labelItToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(177, 6);
            // 
            // viewArchivedToolStripMenuItem
            // 
            this.viewArchivedToolStripMenuItem.CheckOnClick = true;
            this.viewArchivedToolStripMenuItem.Name = "viewArchivedToolStripMenuItem";
            this.viewArchivedToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.viewArchivedToolStripMenuItem.Text = "View Archived";
            this.viewArchivedToolStripMenuItem.CheckedChanged += new System.EventHandler(this.viewArchivedToolStripMenuItem_CheckedChanged);
            // 
            // tasksToolStripMenuItem
            // 
            this.tasksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTaskToolStripMenuItem,
            this.editTaskToolStripMenuItem1,
            this.deleteTaskToolStripMenuItem1,
            this.toolStripSeparator5,
            this.increaseRatingToolStripMenuItem,
            this.decreaseRatingToolStripMenuItem,
            this.toolStripSeparator13,
            this.addLabelToolStripMenuItem,
            this.toolStripSeparator32,
            this.toolStripMenuItem2,
            this.toolStripSeparator25,
            this.trashCompletedTasksToolStripMenuItem,
            this.toolStripSeparator9,
            this.clockInToolStripMenuItem});
            this.tasksToolStripMenuItem.Name = "tasksToolStripMenuItem";
            this.tasksToolStripMenuItem.Size = new System.Drawing.Size(46, 22);
            this.tasksToolStripMenuItem.Text = "Tasks";
            // 
            // addTaskToolStripMenuItem
            // 
            this.addTaskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.addTaskToolStripMenuItem.Name = "addTaskToolStripMenuItem";
            this.addTaskToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addTaskToolStripMenuItem.Text = "Add Task...";
            this.addTaskToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAddTask_Click);
            // 
            // editTaskToolStripMenuItem1
            // 
            this.editTaskToolStripMenuItem1.Name = "editTaskToolStripMenuItem1";
            this.editTaskToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.editTaskToolStripMenuItem1.Text = "Edit Task...";
            this.editTaskToolStripMenuItem1.Click += new System.EventHandler(this.editTaskToolStripMenuItem_Click);
            // 
            // deleteTaskToolStripMenuItem1
            // 
            this.deleteTaskToolStripMenuItem1.Name = "deleteTaskToolStripMenuItem1";
            this.deleteTaskToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.deleteTaskToolStripMenuItem1.Text = "Delete Task";
            this.deleteTaskToolStripMenuItem1.Click += new System.EventHandler(this.deleteTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(177, 6);
            // 
            // increaseRatingToolStripMenuItem
            // 
            this.increaseRatingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.increaseRatingToolStripMenuItem.Name = "increaseRatingToolStripMenuItem";
            this.increaseRatingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.increaseRatingToolStripMenuItem.Text = "Increase Rating";
            this.increaseRatingToolStripMenuItem.Click += new System.EventHandler(this.increaseRatingToolStripMenuItem_Click);
            // 
            // decreaseRatingToolStripMenuItem
            // 
            this.decreaseRatingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.decreaseRatingToolStripMenuItem.Name = "decreaseRatingToolStripMenuItem";
            this.decreaseRatingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.decreaseRatingToolStripMenuItem.Text = "Decrease Rating";
            this.decreaseRatingToolStripMenuItem.Click += new System.EventHandler(this.decreaseRatingToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(177, 6);
            // 
            // addLabelToolStripMenuItem
            // 
            this.addLabelToolStripMenuItem.Name = "addLabelToolStripMenuItem";
            this.addLabelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addLabelToolStripMenuItem.Text = "Label It...";
            this.addLabelToolStripMenuItem.Click += new System.EventHandler(this.addLabelToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxMoveMilestones,
            this.moveSelectedToolStripMenuItem,
            this.moveIncompleteToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem2.Text = "Move Tasks To";
            // 
            // toolStripComboBoxMoveMilestones
            // 
            this.toolStripComboBoxMoveMilestones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMoveMilestones.Name = "toolStripComboBoxMoveMilestones";
            this.toolStripComboBoxMoveMilestones.Size = new System.Drawing.Size(160, 25);
            // 
            // moveSelectedToolStripMenuItem
            // 
            this.moveSelectedToolStripMenuItem.Name = "moveSelectedToolStripMenuItem";
            this.moveSelectedToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.moveSelectedToolStripMenuItem.Text = "Move Selected";
            this.moveSelectedToolStripMenuItem.Click += new System.EventHandler(this.moveSelectedToolStripMenuItem_Click);
            // 
            // moveIncompleteToolStripMenuItem
            // 
            this.moveIncompleteToolStripMenuItem.Name = "moveIncompleteToolStripMenuItem";
            this.moveIncompleteToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.moveIncompleteToolStripMenuItem.Text = "Move Incomplete";
            this.moveIncompleteToolStripMenuItem.Click += new System.EventHandler(this.moveIncompleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(177, 6);
            // 
            // trashCompletedTasksToolStripMenuItem
            // 
            this.trashCompletedTasksToolStripMenuItem.Name = "trashCompletedTasksToolStripMenuItem";
            this.trashCompletedTasksToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.trashCompletedTasksToolStripMenuItem.Text = "Trash Completed";
            this.trashCompletedTasksToolStripMenuItem.Click += new System.EventHandler(this.trashCompletedTasksToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // clockInToolStripMenuItem
            // 
            this.clockInToolStripMenuItem.Name = "clockInToolStripMenuItem";
            this.clockInToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.clockInToolStripMenuItem.Text = "Clock In";
            this.clockInToolStripMenuItem.Click += new System.EventHandler(this.clockInToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelManagerToolStripMenuItem,
            this.toolStripSeparator14,
            this.reportsToolStripMenuItem,
            this.toolStripSeparator19,
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // labelManagerToolStripMenuItem
            // 
            this.labelManagerToolStripMenuItem.Name = "labelManagerToolStripMenuItem";
            this.labelManagerToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.labelManagerToolStripMenuItem.Text = "Label Manager...";
            this.labelManagerToolStripMenuItem.Click += new System.EventHandler(this.labelManagerToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(177, 6);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(177, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onLineHelpToolStripMenuItem,
            this.toolStripSeparator41,
            this.visitBranoTecToolStripMenuItem,
            this.supportAndForumToolStripMenuItem,
            this.toolStripSeparator22,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator12,
            this.checkOutProVersionToolStripMenuItem,
            this.toolStripSeparator33,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // onLineHelpToolStripMenuItem
            // 
            this.onLineHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.onLineHelpToolStripMenuItem.Name = "onLineHelpToolStripMenuItem";
            this.onLineHelpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.onLineHelpToolStripMenuItem.Text = "On-Line Help";
            this.onLineHelpToolStripMenuItem.Click += new System.EventHandler(this.onLineHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(177, 6);
            // 
            // visitBranoTecToolStripMenuItem
            // 
            this.visitBranoTecToolStripMenuItem.Name = "visitBranoTecToolStripMenuItem";
            this.visitBranoTecToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.visitBranoTecToolStripMenuItem.Text = "Visit Home Page";
            this.visitBranoTecToolStripMenuItem.Click += new System.EventHandler(this.visitBranoTecToolStripMenuItem_Click);
            // 
            // supportAndForumToolStripMenuItem
            // 
            this.supportAndForumToolStripMenuItem.Name = "supportAndForumToolStripMenuItem";
            this.supportAndForumToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.supportAndForumToolStripMenuItem.Text = "Support and Forum";
            this.supportAndForumToolStripMenuItem.Click += new System.EventHandler(this.supportAndForumToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(177, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(177, 6);
            // 
            // checkOutProVersionToolStripMenuItem
            // 
            this.checkOutProVersionToolStripMenuItem.Name = "checkOutProVersionToolStripMenuItem";
            this.checkOutProVersionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.checkOutProVersionToolStripMenuItem.Text = "Check Out the Pro Version";
            this.checkOutProVersionToolStripMenuItem.Click += new System.EventHandler(this.checkOutProVersionToolStripMenuItem_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMainForm
            // 
            this.toolStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxProjects,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator4,
            this.toolStripButtonLabelProject,
            this.toolStripSeparator23,
            this.toolStripButtonProjectClockInOut,
            this.toolStripSeparator34,
            this.toolStripLabel1,
            this.toolStripComboBoxTagFilter,
            this.toolStripSeparator20,
            this.toolStripLabel3,
            this.comboBoxMilestoneLabels});
            this.toolStripMainForm.Location = new System.Drawing.Point(0, 24);
            this.toolStripMainForm.Name = "toolStripMainForm";
            this.toolStripMainForm.Size = new System.Drawing.Size(884, 25);
            this.toolStripMainForm.TabIndex = 1;
            this.toolStripMainForm.Text = "toolStrip1";
            // 
            // toolStripComboBoxProjects
            // 
            this.toolStripComboBoxProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxProjects.Name = "toolStripComboBoxProjects";
            this.toolStripComboBoxProjects.Size = new System.Drawing.Size(200, 25);
            this.toolStripComboBoxProjects.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxProjects_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(38, 22);
            this.toolStripButton1.Text = "Save";
            this.toolStripButton1.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLabelProject
            // 
            this.toolStripButtonLabelProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLabelProject.Name = "toolStripButtonLabelProject";
            this.toolStripButtonLabelProject.Size = new System.Drawing.Size(101, 22);
            this.toolStripButtonLabelProject.Text = "Label Project";
            this.toolStripButtonLabelProject.Click += new System.EventHandler(this.labelItToolStripMenuItemLabelProject_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonProjectClockInOut
            // 
            this.toolStripButtonProjectClockInOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonProjectClockInOut.Name = "toolStripButtonProjectClockInOut";
            this.toolStripButtonProjectClockInOut.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonProjectClockInOut.Text = "Clock In";
            this.toolStripButtonProjectClockInOut.Click += new System.EventHandler(this.globalClockOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabel1.Text = "Tag:";
            // 
            // toolStripComboBoxTagFilter
            // 
            this.toolStripComboBoxTagFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxTagFilter.Name = "toolStripComboBoxTagFilter";
            this.toolStripComboBoxTagFilter.Size = new System.Drawing.Size(110, 25);
            this.toolStripComboBoxTagFilter.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxTagFilter_SelectedIndexChanged);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(102, 22);
            this.toolStripLabel3.Text = "Milestone Label:";
            // 
            // comboBoxMilestoneLabels
            // 
            this.comboBoxMilestoneLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMilestoneLabels.Name = "comboBoxMilestoneLabels";
            this.comboBoxMilestoneLabels.Size = new System.Drawing.Size(110, 25);
            this.comboBoxMilestoneLabels.SelectedIndexChanged += new System.EventHandler(this.comboBoxMilestoneLabels_SelectedIndexChanged);
            // 
            // statusStripMainForm
            // 
            this.statusStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelFile,
            this.toolStripSeparator39,
            this.toolStripDropDownButtonLockInfo});
            this.statusStripMainForm.Location = new System.Drawing.Point(0, 640);
            this.statusStripMainForm.Name = "statusStripMainForm";
            this.statusStripMainForm.Size = new System.Drawing.Size(884, 22);
            this.statusStripMainForm.TabIndex = 2;
            this.statusStripMainForm.Text = "statusStrip1";
            // 
            // toolStripStatusLabelFile
            // 
            this.toolStripStatusLabelFile.Name = "toolStripStatusLabelFile";
            this.toolStripStatusLabelFile.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabelFile.Text = "projects.pmd";
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonLockInfo
            // 
            this.toolStripDropDownButtonLockInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonLockInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSeeLockInfo,
            this.releaseLockToolStripMenuItem});
            this.toolStripDropDownButtonLockInfo.Name = "toolStripDropDownButtonLockInfo";
            this.toolStripDropDownButtonLockInfo.Size = new System.Drawing.Size(45, 20);
            this.toolStripDropDownButtonLockInfo.Text = "Lock";
            // 
            // toolStripMenuItemSeeLockInfo
            // 
            this.toolStripMenuItemSeeLockInfo.Name = "toolStripMenuItemSeeLockInfo";
            this.toolStripMenuItemSeeLockInfo.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemSeeLockInfo.Text = "See Lock Information";
            this.toolStripMenuItemSeeLockInfo.Click += new System.EventHandler(this.seeLockInformationToolStripMenuItem_Click);
            // 
            // releaseLockToolStripMenuItem
            // 
            this.releaseLockToolStripMenuItem.Name = "releaseLockToolStripMenuItem";
            this.releaseLockToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.releaseLockToolStripMenuItem.Text = "Release Lock";
            this.releaseLockToolStripMenuItem.Click += new System.EventHandler(this.releaseLockToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageTasks);
            this.tabControl1.Controls.Add(this.tabPageNotes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(884, 591);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPageTasks
            // 
            this.tabPageTasks.Controls.Add(this.groupBox1);
            this.tabPageTasks.Controls.Add(this.groupBoxMilestones);
            this.tabPageTasks.Controls.Add(this.flowLayoutPanel1);
            this.tabPageTasks.Controls.Add(this.flowLayoutPanel2);
            this.tabPageTasks.Controls.Add(this.toolStripTask);
            this.tabPageTasks.Controls.Add(this.listViewTasks);
            this.tabPageTasks.Controls.Add(this.groupBoxTaskDetails);
            this.tabPageTasks.Location = new System.Drawing.Point(4, 22);
            this.tabPageTasks.Name = "tabPageTasks";
            this.tabPageTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTasks.Size = new System.Drawing.Size(876, 565);
            this.tabPageTasks.TabIndex = 0;
            this.tabPageTasks.Text = "Tasks";
            this.tabPageTasks.UseVisualStyleBackColor = true;
            this.tabPageTasks.ClientSizeChanged += new System.EventHandler(this.tabPage1_ClientSizeChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxProjectName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxMission);
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(864, 48);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project";
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Location = new System.Drawing.Point(8, 18);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(240, 20);
            this.textBoxProjectName.TabIndex = 0;
            this.textBoxProjectName.TextChanged += new System.EventHandler(this.textBoxProjectName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(258, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Mission:";
            // 
            // textBoxMission
            // 
            this.textBoxMission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxMission.Location = new System.Drawing.Point(310, 18);
            this.textBoxMission.Name = "textBoxMission";
            this.textBoxMission.Size = new System.Drawing.Size(546, 20);
            this.textBoxMission.TabIndex = 2;
            this.textBoxMission.TextChanged += new System.EventHandler(this.textBoxMission_TextChanged);
            // 
            // groupBoxMilestones
            // 
            this.groupBoxMilestones.Controls.Add(this.toolStripMilestones);
            this.groupBoxMilestones.Controls.Add(this.milestoneListView1);
            this.groupBoxMilestones.Controls.Add(this.monthCalendarMilestones);
            this.groupBoxMilestones.Controls.Add(this.linkLabelShowCalendar);
            this.groupBoxMilestones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxMilestones.Location = new System.Drawing.Point(6, 54);
            this.groupBoxMilestones.Name = "groupBoxMilestones";
            this.groupBoxMilestones.Size = new System.Drawing.Size(300, 505);
            this.groupBoxMilestones.TabIndex = 1;
            this.groupBoxMilestones.TabStop = false;
            this.groupBoxMilestones.Text = "Milestones";
            // 
            // toolStripMilestones
            // 
            this.toolStripMilestones.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMilestones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripButton8});
            this.toolStripMilestones.Location = new System.Drawing.Point(3, 16);
            this.toolStripMilestones.Name = "toolStripMilestones";
            this.toolStripMilestones.Size = new System.Drawing.Size(294, 25);
            this.toolStripMilestones.TabIndex = 0;
            this.toolStripMilestones.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(101, 22);
            this.toolStripButton2.Text = "Add Milestone";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButtonAddMilestone_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(108, 22);
            this.toolStripButton3.Text = "Edit Milestone";
            this.toolStripButton3.Click += new System.EventHandler(this.listBoxMilestones_DoubleClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton8.Text = "Label It";
            this.toolStripButton8.Click += new System.EventHandler(this.labelItToolStripMenuItem_Click);
            // 
            // milestoneListView1
            // 
            this.milestoneListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.milestoneListView1.ContextMenuStrip = this.contextMenuStripMilestones;
            this.milestoneListView1.Location = new System.Drawing.Point(6, 44);
            this.milestoneListView1.Name = "milestoneListView1";
            this.milestoneListView1.Size = new System.Drawing.Size(288, 267);
            this.milestoneListView1.TabIndex = 1;
            this.milestoneListView1.UseCompatibleStateImageBehavior = false;
            this.milestoneListView1.SelectedIndexChanged += new System.EventHandler(this.listBoxMilestones_SelectedIndexChanged);
            this.milestoneListView1.DoubleClick += new System.EventHandler(this.listBoxMilestones_DoubleClick);
            // 
            // monthCalendarMilestones
            // 
            this.monthCalendarMilestones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.monthCalendarMilestones.Location = new System.Drawing.Point(3, 323);
            this.monthCalendarMilestones.MaxSelectionCount = 1;
            this.monthCalendarMilestones.Name = "monthCalendarMilestones";
            this.monthCalendarMilestones.TabIndex = 2;
            this.monthCalendarMilestones.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarMilestones_DateSelected);
            // 
            // linkLabelShowCalendar
            // 
            this.linkLabelShowCalendar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkLabelShowCalendar.Location = new System.Drawing.Point(3, 485);
            this.linkLabelShowCalendar.Name = "linkLabelShowCalendar";
            this.linkLabelShowCalendar.Size = new System.Drawing.Size(294, 17);
            this.linkLabelShowCalendar.TabIndex = 3;
            this.linkLabelShowCalendar.TabStop = true;
            this.linkLabelShowCalendar.Text = "Hide Calendar";
            this.linkLabelShowCalendar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.labelDueDate);
            this.flowLayoutPanel1.Controls.Add(this.labelIncomplete);
            this.flowLayoutPanel1.Controls.Add(this.progressBarMilestone);
            this.flowLayoutPanel1.Controls.Add(this.labelComplete);
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(312, 58);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(558, 22);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Due:";
            // 
            // labelDueDate
            // 
            this.labelDueDate.AutoSize = true;
            this.labelDueDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelDueDate.Margin = new System.Windows.Forms.Padding(3, 3, 20, 0);
            this.labelDueDate.Location = new System.Drawing.Point(35, 3);
            this.labelDueDate.Name = "labelDueDate";
            this.labelDueDate.Size = new System.Drawing.Size(4, 13);
            this.labelDueDate.TabIndex = 6;
            this.labelDueDate.Text = "";
            // 
            // labelIncomplete
            // 
            this.labelIncomplete.AutoSize = true;
            this.labelIncomplete.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelIncomplete.Location = new System.Drawing.Point(60, 3);
            this.labelIncomplete.Name = "labelIncomplete";
            this.labelIncomplete.Size = new System.Drawing.Size(4, 13);
            this.labelIncomplete.TabIndex = 7;
            this.labelIncomplete.Text = "";
            // 
            // progressBarMilestone
            // 
            this.progressBarMilestone.Location = new System.Drawing.Point(80, 3);
            this.progressBarMilestone.Name = "progressBarMilestone";
            this.progressBarMilestone.Size = new System.Drawing.Size(150, 14);
            this.progressBarMilestone.TabIndex = 8;
            this.progressBarMilestone.Click += new System.EventHandler(this.progressBarMilestone_Click);
            // 
            // labelComplete
            // 
            this.labelComplete.AutoSize = true;
            this.labelComplete.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelComplete.Location = new System.Drawing.Point(240, 3);
            this.labelComplete.Name = "labelComplete";
            this.labelComplete.Size = new System.Drawing.Size(4, 13);
            this.labelComplete.TabIndex = 9;
            this.labelComplete.Text = "";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label8);
            this.flowLayoutPanel2.Controls.Add(this.labelMilestoneLabels);
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.flowLayoutPanel2.Location = new System.Drawing.Point(312, 80);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(558, 20);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Labels:";
            // 
            // labelMilestoneLabels
            // 
            this.labelMilestoneLabels.AutoSize = true;
            this.labelMilestoneLabels.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.labelMilestoneLabels.Location = new System.Drawing.Point(45, 3);
            this.labelMilestoneLabels.Name = "labelMilestoneLabels";
            this.labelMilestoneLabels.Size = new System.Drawing.Size(4, 13);
            this.labelMilestoneLabels.TabIndex = 11;
            this.labelMilestoneLabels.Text = "";
            // 
            // toolStripTask
            // 
            this.toolStripTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.toolStripTask.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripTask.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddTask,
            this.toolStripSeparator26,
            this.toolStripButtonIncrease,
            this.toolStripButtonDecrease,
            this.toolStripSeparator27,
            this.toolStripButton6,
            this.toolStripSeparator16,
            this.toolStripButtonClockIn,
            this.toolStripSeparator28,
            this.toolStripButtonClockInOut,
            this.toolStripSeparator29,
            this.toolStripLabel2,
            this.comboBoxTaskLabels});
            this.toolStripTask.Location = new System.Drawing.Point(312, 102);
            this.toolStripTask.Name = "toolStripTask";
            this.toolStripTask.Size = new System.Drawing.Size(558, 25);
            this.toolStripTask.TabIndex = 4;
            this.toolStripTask.Text = "toolStrip1";
            // 
            // toolStripButtonAddTask
            // 
            this.toolStripButtonAddTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddTask.Name = "toolStripButtonAddTask";
            this.toolStripButtonAddTask.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonAddTask.Text = "Add Task";
            this.toolStripButtonAddTask.Click += new System.EventHandler(this.toolStripButtonAddTask_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonIncrease
            // 
            this.toolStripButtonIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonIncrease.Name = "toolStripButtonIncrease";
            this.toolStripButtonIncrease.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonIncrease.Text = "Increase";
            this.toolStripButtonIncrease.Click += new System.EventHandler(this.increaseRatingToolStripMenuItem_Click);
            // 
            // toolStripButtonDecrease
            // 
            this.toolStripButtonDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDecrease.Name = "toolStripButtonDecrease";
            this.toolStripButtonDecrease.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonDecrease.Text = "Decrease";
            this.toolStripButtonDecrease.Click += new System.EventHandler(this.decreaseRatingToolStripMenuItem_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton6.Text = "Label It";
            this.toolStripButton6.Click += new System.EventHandler(this.addLabelToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonClockIn
            // 
            this.toolStripButtonClockIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClockIn.Name = "toolStripButtonClockIn";
            this.toolStripButtonClockIn.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonClockIn.Text = "Clock In";
            this.toolStripButtonClockIn.Click += new System.EventHandler(this.clockInToolStripMenuItem_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator28.Visible = false;
            // 
            // toolStripButtonClockInOut
            // 
            this.toolStripButtonClockInOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClockInOut.Visible = false;
            this.toolStripButtonClockInOut.Name = "toolStripButtonClockInOut";
            this.toolStripButtonClockInOut.Size = new System.Drawing.Size(108, 22);
            this.toolStripButtonClockInOut.Text = "Clock In / Out";
            this.toolStripButtonClockInOut.Click += new System.EventHandler(this.clockInToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel2.Text = "Task Label:";
            // 
            // comboBoxTaskLabels
            // 
            this.comboBoxTaskLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTaskLabels.Name = "comboBoxTaskLabels";
            this.comboBoxTaskLabels.Size = new System.Drawing.Size(90, 25);
            this.comboBoxTaskLabels.SelectedIndexChanged += new System.EventHandler(this.comboBoxTaskLabels_SelectedIndexChanged);
            // 
            // listViewTasks
            // 
            this.listViewTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.listViewTasks.CheckBoxes = true;
            this.listViewTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTask,
            this.columnHeaderLabels,
            this.columnHeaderRating});
            this.listViewTasks.ContextMenuStrip = this.contextMenuStripTasks;
            this.listViewTasks.FullRowSelect = true;
            this.listViewTasks.Location = new System.Drawing.Point(312, 130);
            this.listViewTasks.Name = "listViewTasks";
            this.listViewTasks.OwnerDraw = true;
            this.listViewTasks.Size = new System.Drawing.Size(558, 203);
            this.listViewTasks.TabIndex = 5;
            this.listViewTasks.UseCompatibleStateImageBehavior = false;
            this.listViewTasks.View = System.Windows.Forms.View.Details;
            this.listViewTasks.SelectedIndexChanged += new System.EventHandler(this.listViewTasks_SelectedIndexChanged);
            this.listViewTasks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewTasks_ItemChecked);
            this.listViewTasks.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewTasks_DrawColumnHeader);
            this.listViewTasks.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewTasks_DrawSubItem);
            // 
            // columnHeaderTask
            // 
            this.columnHeaderTask.Text = "Task";
            this.columnHeaderTask.Width = 200;
            // 
            // columnHeaderLabels
            // 
            this.columnHeaderLabels.Text = "Labels";
            this.columnHeaderLabels.Width = 150;
            // 
            // columnHeaderRating
            // 
            this.columnHeaderRating.Text = "Rating";
            this.columnHeaderRating.Width = 80;
            // 
            // groupBoxTaskDetails
            // 
            this.groupBoxTaskDetails.Controls.Add(this.textBoxTaskNotes);
            this.groupBoxTaskDetails.Controls.Add(this.groupBoxTaskSummary);
            this.groupBoxTaskDetails.Controls.Add(this.linkLabelHideSummary);
            this.groupBoxTaskDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxTaskDetails.Location = new System.Drawing.Point(312, 337);
            this.groupBoxTaskDetails.Name = "groupBoxTaskDetails";
            this.groupBoxTaskDetails.Size = new System.Drawing.Size(558, 222);
            this.groupBoxTaskDetails.TabIndex = 6;
            this.groupBoxTaskDetails.TabStop = false;
            this.groupBoxTaskDetails.Text = "Task Details";
            // 
            // textBoxTaskNotes
            // 
            this.textBoxTaskNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxTaskNotes.Location = new System.Drawing.Point(6, 19);
            this.textBoxTaskNotes.Multiline = true;
            this.textBoxTaskNotes.Name = "textBoxTaskNotes";
            this.textBoxTaskNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTaskNotes.Size = new System.Drawing.Size(546, 82);
            this.textBoxTaskNotes.TabIndex = 0;
            this.textBoxTaskNotes.TextChanged += new System.EventHandler(this.textBoxTaskNotes_TextChanged);
            // 
            // groupBoxTaskSummary
            // 
            this.groupBoxTaskSummary.Controls.Add(this.label3);
            this.groupBoxTaskSummary.Controls.Add(this.labelTaskDue);
            this.groupBoxTaskSummary.Controls.Add(this.label2);
            this.groupBoxTaskSummary.Controls.Add(this.labelOwner);
            this.groupBoxTaskSummary.Controls.Add(this.label7);
            this.groupBoxTaskSummary.Controls.Add(this.labelRating);
            this.groupBoxTaskSummary.Controls.Add(this.label6);
            this.groupBoxTaskSummary.Controls.Add(this.labelTaskCreated);
            this.groupBoxTaskSummary.Controls.Add(this.label4);
            this.groupBoxTaskSummary.Controls.Add(this.labelTaskCompleted);
            this.groupBoxTaskSummary.Controls.Add(this.label9);
            this.groupBoxTaskSummary.Controls.Add(this.labelTimeOn);
            this.groupBoxTaskSummary.Controls.Add(this.label12);
            this.groupBoxTaskSummary.Controls.Add(this.labelTimeEstimate);
            this.groupBoxTaskSummary.Controls.Add(this.label10);
            this.groupBoxTaskSummary.Controls.Add(this.labelCost);
            this.groupBoxTaskSummary.Controls.Add(this.label14);
            this.groupBoxTaskSummary.Controls.Add(this.labelEstimatedCost);
            this.groupBoxTaskSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxTaskSummary.Location = new System.Drawing.Point(6, 104);
            this.groupBoxTaskSummary.Name = "groupBoxTaskSummary";
            this.groupBoxTaskSummary.Size = new System.Drawing.Size(546, 95);
            this.groupBoxTaskSummary.TabIndex = 1;
            this.groupBoxTaskSummary.TabStop = false;
            this.groupBoxTaskSummary.Text = "Summary";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Due:";
            // 
            // labelTaskDue
            // 
            this.labelTaskDue.AutoSize = true;
            this.labelTaskDue.Location = new System.Drawing.Point(61, 18);
            this.labelTaskDue.Name = "labelTaskDue";
            this.labelTaskDue.Size = new System.Drawing.Size(4, 13);
            this.labelTaskDue.TabIndex = 13;
            this.labelTaskDue.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Owner:";
            // 
            // labelOwner
            // 
            this.labelOwner.AutoSize = true;
            this.labelOwner.Location = new System.Drawing.Point(61, 36);
            this.labelOwner.Name = "labelOwner";
            this.labelOwner.Size = new System.Drawing.Size(4, 13);
            this.labelOwner.TabIndex = 15;
            this.labelOwner.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Rating:";
            // 
            // labelRating
            // 
            this.labelRating.AutoSize = true;
            this.labelRating.Location = new System.Drawing.Point(61, 54);
            this.labelRating.Name = "labelRating";
            this.labelRating.Size = new System.Drawing.Size(4, 13);
            this.labelRating.TabIndex = 17;
            this.labelRating.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(220, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Created:";
            // 
            // labelTaskCreated
            // 
            this.labelTaskCreated.AutoSize = true;
            this.labelTaskCreated.Location = new System.Drawing.Point(285, 18);
            this.labelTaskCreated.Name = "labelTaskCreated";
            this.labelTaskCreated.Size = new System.Drawing.Size(4, 13);
            this.labelTaskCreated.TabIndex = 19;
            this.labelTaskCreated.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(220, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Completed:";
            // 
            // labelTaskCompleted
            // 
            this.labelTaskCompleted.AutoSize = true;
            this.labelTaskCompleted.Location = new System.Drawing.Point(285, 36);
            this.labelTaskCompleted.Name = "labelTaskCompleted";
            this.labelTaskCompleted.Size = new System.Drawing.Size(4, 13);
            this.labelTaskCompleted.TabIndex = 21;
            this.labelTaskCompleted.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(370, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Time On:";
            // 
            // labelTimeOn
            // 
            this.labelTimeOn.AutoSize = true;
            this.labelTimeOn.Location = new System.Drawing.Point(460, 18);
            this.labelTimeOn.Name = "labelTimeOn";
            this.labelTimeOn.Size = new System.Drawing.Size(4, 13);
            this.labelTimeOn.TabIndex = 23;
            this.labelTimeOn.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(370, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Time Estimate:";
            // 
            // labelTimeEstimate
            // 
            this.labelTimeEstimate.AutoSize = true;
            this.labelTimeEstimate.Location = new System.Drawing.Point(460, 36);
            this.labelTimeEstimate.Name = "labelTimeEstimate";
            this.labelTimeEstimate.Size = new System.Drawing.Size(4, 13);
            this.labelTimeEstimate.TabIndex = 25;
            this.labelTimeEstimate.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(370, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Cost:";
            // 
            // labelCost
            // 
            this.labelCost.AutoSize = true;
            this.labelCost.Location = new System.Drawing.Point(460, 54);
            this.labelCost.Name = "labelCost";
            this.labelCost.Size = new System.Drawing.Size(4, 13);
            this.labelCost.TabIndex = 27;
            this.labelCost.Text = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(370, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Estimated Cost:";
            // 
            // labelEstimatedCost
            // 
            this.labelEstimatedCost.AutoSize = true;
            this.labelEstimatedCost.Location = new System.Drawing.Point(460, 72);
            this.labelEstimatedCost.Name = "labelEstimatedCost";
            this.labelEstimatedCost.Size = new System.Drawing.Size(4, 13);
            this.labelEstimatedCost.TabIndex = 29;
            this.labelEstimatedCost.Text = "";
            // 
            // linkLabelHideSummary
            // 
            this.linkLabelHideSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.linkLabelHideSummary.AutoSize = true;
            this.linkLabelHideSummary.Location = new System.Drawing.Point(6, 203);
            this.linkLabelHideSummary.Name = "linkLabelHideSummary";
            this.linkLabelHideSummary.Size = new System.Drawing.Size(76, 13);
            this.linkLabelHideSummary.TabIndex = 2;
            this.linkLabelHideSummary.TabStop = true;
            this.linkLabelHideSummary.Text = "Hide Summary";
            this.linkLabelHideSummary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHideSummary_LinkClicked);
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.listViewNotes);
            this.tabPageNotes.Controls.Add(this.groupBoxNoteDetail);
            this.tabPageNotes.Controls.Add(this.toolStripNotes);
            this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNotes.Size = new System.Drawing.Size(876, 565);
            this.tabPageNotes.TabIndex = 1;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.UseVisualStyleBackColor = true;
            // 
            // toolStripNotes
            // 
            this.toolStripNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddNote,
            this.toolStripSeparator1,
            this.toolStripButtonDeleteNote,
            this.toolStripSeparator36,
            this.toolStripButtonNoteLabel,
            this.toolStripSeparator37,
            this.toolStripLabel4,
            this.comboBoxNoteLabels});
            this.toolStripNotes.Location = new System.Drawing.Point(3, 3);
            this.toolStripNotes.Name = "toolStripNotes";
            this.toolStripNotes.Size = new System.Drawing.Size(870, 25);
            this.toolStripNotes.TabIndex = 0;
            this.toolStripNotes.Text = "toolStrip1";
            // 
            // toolStripButtonAddNote
            // 
            this.toolStripButtonAddNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddNote.Name = "toolStripButtonAddNote";
            this.toolStripButtonAddNote.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonAddNote.Text = "Add Note";
            this.toolStripButtonAddNote.Click += new System.EventHandler(this.toolStripButtonAddNote_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonDeleteNote
            // 
            this.toolStripButtonDeleteNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDeleteNote.Name = "toolStripButtonDeleteNote";
            this.toolStripButtonDeleteNote.Size = new System.Drawing.Size(87, 22);
            this.toolStripButtonDeleteNote.Text = "Delete Note";
            this.toolStripButtonDeleteNote.Click += new System.EventHandler(this.toolStripButtonDeleteNote_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoteLabel
            // 
            this.toolStripButtonNoteLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNoteLabel.Name = "toolStripButtonNoteLabel";
            this.toolStripButtonNoteLabel.Size = new System.Drawing.Size(66, 22);
            this.toolStripButtonNoteLabel.Text = "Label It";
            this.toolStripButtonNoteLabel.Click += new System.EventHandler(this.toolStripButtonNoteLabel_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel4.Text = "Note Label:";
            // 
            // comboBoxNoteLabels
            // 
            this.comboBoxNoteLabels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNoteLabels.Name = "comboBoxNoteLabels";
            this.comboBoxNoteLabels.Size = new System.Drawing.Size(110, 25);
            this.comboBoxNoteLabels.SelectedIndexChanged += new System.EventHandler(this.comboBoxNoteLabels_SelectedIndexChanged);
            // 
            // listViewNotes
            // 
            this.listViewNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.listViewNotes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDate,
            this.columnHeaderName,
            this.columnHeaderLabel});
            this.listViewNotes.FullRowSelect = true;
            this.listViewNotes.Location = new System.Drawing.Point(6, 31);
            this.listViewNotes.MultiSelect = false;
            this.listViewNotes.Name = "listViewNotes";
            this.listViewNotes.Size = new System.Drawing.Size(330, 528);
            this.listViewNotes.TabIndex = 1;
            this.listViewNotes.UseCompatibleStateImageBehavior = false;
            this.listViewNotes.View = System.Windows.Forms.View.Details;
            this.listViewNotes.SelectedIndexChanged += new System.EventHandler(this.listBoxNotes_SelectedIndexChanged);
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Date";
            this.columnHeaderDate.Width = 80;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // 
            // columnHeaderLabel
            // 
            this.columnHeaderLabel.Text = "Label";
            this.columnHeaderLabel.Width = 90;
            // 
            // groupBoxNoteDetail
            // 
            this.groupBoxNoteDetail.Controls.Add(this.textBoxNoteName);
            this.groupBoxNoteDetail.Controls.Add(this.textBoxNote);
            this.groupBoxNoteDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBoxNoteDetail.Location = new System.Drawing.Point(342, 28);
            this.groupBoxNoteDetail.Name = "groupBoxNoteDetail";
            this.groupBoxNoteDetail.Size = new System.Drawing.Size(528, 531);
            this.groupBoxNoteDetail.TabIndex = 2;
            this.groupBoxNoteDetail.TabStop = false;
            this.groupBoxNoteDetail.Text = "Note";
            // 
            // textBoxNoteName
            // 
            this.textBoxNoteName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxNoteName.Enabled = false;
            this.textBoxNoteName.Location = new System.Drawing.Point(6, 19);
            this.textBoxNoteName.Name = "textBoxNoteName";
            this.textBoxNoteName.Size = new System.Drawing.Size(516, 20);
            this.textBoxNoteName.TabIndex = 0;
            this.textBoxNoteName.TextChanged += new System.EventHandler(this.textBoxNoteName_TextChanged);
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxNote.Enabled = false;
            this.textBoxNote.Location = new System.Drawing.Point(6, 45);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNote.Size = new System.Drawing.Size(516, 480);
            this.textBoxNote.TabIndex = 1;
            this.textBoxNote.TextChanged += new System.EventHandler(this.textBoxNote_TextChanged);
            this.textBoxNote.Leave += new System.EventHandler(this.textBoxNote_Leave);
            // 
            // contextMenuStripTasks
            // 
            this.contextMenuStripTasks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTaskToolStripMenuItem,
            this.deleteTaskToolStripMenuItem,
            this.toolStripSeparator17,
            this.labelItToolStripMenuItem2,
            this.copyToClipboardToolStripMenuItem1,
            this.toolStripSeparator35,
            this.toolStripMenuItemChangeTasks});
            this.contextMenuStripTasks.Name = "contextMenuStripTasks";
            this.contextMenuStripTasks.Size = new System.Drawing.Size(181, 126);
            // 
            // editTaskToolStripMenuItem
            // 
            this.editTaskToolStripMenuItem.Name = "editTaskToolStripMenuItem";
            this.editTaskToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editTaskToolStripMenuItem.Text = "Edit Task...";
            this.editTaskToolStripMenuItem.Click += new System.EventHandler(this.editTaskToolStripMenuItem_Click);
            // 
            // deleteTaskToolStripMenuItem
            // 
            this.deleteTaskToolStripMenuItem.Name = "deleteTaskToolStripMenuItem";
            this.deleteTaskToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteTaskToolStripMenuItem.Text = "Delete Task";
            this.deleteTaskToolStripMenuItem.Click += new System.EventHandler(this.deleteTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(177, 6);
            // 
            // labelItToolStripMenuItem2
            // 
            this.labelItToolStripMenuItem2.Name = "labelItToolStripMenuItem2";
            this.labelItToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.labelItToolStripMenuItem2.Text = "Label It...";
            this.labelItToolStripMenuItem2.Click += new System.EventHandler(this.addLabelToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem1
            // 
            this.copyToClipboardToolStripMenuItem1.Name = "copyToClipboardToolStripMenuItem1";
            this.copyToClipboardToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.copyToClipboardToolStripMenuItem1.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem1.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem1_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemChangeTasks
            // 
            this.toolStripMenuItemChangeTasks.Name = "toolStripMenuItemChangeTasks";
            this.toolStripMenuItemChangeTasks.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemChangeTasks.Text = "Change Tasks...";
            this.toolStripMenuItemChangeTasks.Click += new System.EventHandler(this.toolStripMenuItemChangeTasks_Click);
            // 
            // contextMenuStripMilestones
            // 
            this.contextMenuStripMilestones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMilestoneToolStripMenuItem1,
            this.deleteMilestoneToolStripMenuItem1,
            this.toolStripSeparator18,
            this.labelItToolStripMenuItem1,
            this.toolStripSeparator8,
            this.copyToClipboardToolStripMenuItem});
            this.contextMenuStripMilestones.Name = "contextMenuStripMilestones";
            this.contextMenuStripMilestones.Size = new System.Drawing.Size(181, 104);
            // 
            // editMilestoneToolStripMenuItem1
            // 
            this.editMilestoneToolStripMenuItem1.Name = "editMilestoneToolStripMenuItem1";
            this.editMilestoneToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.editMilestoneToolStripMenuItem1.Text = "Edit Milestone...";
            this.editMilestoneToolStripMenuItem1.Click += new System.EventHandler(this.listBoxMilestones_DoubleClick);
            // 
            // deleteMilestoneToolStripMenuItem1
            // 
            this.deleteMilestoneToolStripMenuItem1.Name = "deleteMilestoneToolStripMenuItem1";
            this.deleteMilestoneToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.deleteMilestoneToolStripMenuItem1.Text = "Delete Milestone";
            this.deleteMilestoneToolStripMenuItem1.Click += new System.EventHandler(this.deleteMilestoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(177, 6);
            // 
            // labelItToolStripMenuItem1
            // 
            this.labelItToolStripMenuItem1.Name = "labelItToolStripMenuItem1";
            this.labelItToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.labelItToolStripMenuItem1.Text = "Label It...";
            this.labelItToolStripMenuItem1.Click += new System.EventHandler(this.labelItToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "pmd";
            this.openFileDialog1.Filter = "Project Manager Files (*.pmd)|*.pmd|All Files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "pmd";
            this.saveFileDialog1.Filter = "Project Manager Files (*.pmd)|*.pmd|All Files (*.*)|*.*";
            // 
            // backgroundWorkerVersionCheck
            // 
            this.backgroundWorkerVersionCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorkerVersionCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // timerAutoSave
            // 
            this.timerAutoSave.Tick += new System.EventHandler(this.timerAutoSave_Tick);
            // 
            // helpProvider1
            // 
            // 
            // ProjectMainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 662);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripMainForm);
            this.Controls.Add(this.statusStripMainForm);
            this.Controls.Add(this.menuStripMainForm);
            this.helpProvider1.SetShowHelp(this, true);
            this.MainMenuStrip = this.menuStripMainForm;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "ProjectMainForm";
            this.Text = "Project Manager";
            this.Load += new System.EventHandler(this.ProjectMainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectMainForm_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectMainForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectMainForm_DragOver);
            this.Resize += new System.EventHandler(this.ProjectMainForm_Resize);
            this.menuStripMainForm.ResumeLayout(false);
            this.menuStripMainForm.PerformLayout();
            this.toolStripMainForm.ResumeLayout(false);
            this.toolStripMainForm.PerformLayout();
            this.statusStripMainForm.ResumeLayout(false);
            this.statusStripMainForm.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageTasks.ResumeLayout(false);
            this.tabPageTasks.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxMilestones.ResumeLayout(false);
            this.groupBoxMilestones.PerformLayout();
            this.toolStripMilestones.ResumeLayout(false);
            this.toolStripMilestones.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.toolStripTask.ResumeLayout(false);
            this.toolStripTask.PerformLayout();
            this.groupBoxTaskDetails.ResumeLayout(false);
            this.groupBoxTaskDetails.PerformLayout();
            this.groupBoxTaskSummary.ResumeLayout(false);
            this.groupBoxTaskSummary.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.tabPageNotes.PerformLayout();
            this.toolStripNotes.ResumeLayout(false);
            this.toolStripNotes.PerformLayout();
            this.groupBoxNoteDetail.ResumeLayout(false);
            this.groupBoxNoteDetail.PerformLayout();
            this.contextMenuStripTasks.ResumeLayout(false);
            this.contextMenuStripMilestones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
