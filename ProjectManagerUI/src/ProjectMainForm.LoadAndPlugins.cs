/*
 * Builds the main form and handles the file's load and save cycle, license gating and plugin
 * discovery. The constructor validates the license and finds any trial date rule. It creates a
 * file project store, applies the UI culture and translations and restores the saved layout. It
 * then picks the data file from the command line or from the settings. The Load event loads the
 * manager, runs the periodic version check, starts the auto-save and refresh timers and builds the
 * report, import and export menus from plugin assemblies in the program folder. The _readOnly and
 * _locked flags are recomputed from the store's lock state and block saving and editing menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DordeLor;
using System.Threading;
using System.Globalization;
using System.Collections;
using ProjectLib;
using System.Reflection;
using MiroZa;
using CyteBex;
using TSSubscriber;
using ProjectControls;

namespace ProjectManagerUI
{
    [LicenseProvider(typeof(FileLicenseProvider))]
    public partial class ProjectMainForm : Form, ISubscriber
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the date rule of a trial license. It stays null for full licenses and without a
        /// license, and null turns off every trial notice.
        /// </summary>
        DateLicenseRule _dateRule = null;
        // start out with the default created file name
        private string _filename = Directory.GetCurrentDirectory() + "\\projects.pmd";
        /// <summary>
        /// Replaced by its translated text in doTranslations.
        /// </summary>
        private string _tagFilter = "Show All";
        private ProjectLib.Label _labelFilter = null;  // null for all tasks
        private ProjectLib.Label _labelMilestoneFilter = null;  // null for all milestones
        private ProjectLib.Label _labelNoteFilter = null;       // null for all notes

        // loadTasks is used to determine if tasks will have images loaded to
        // them for the task tree
        private bool _loadTasks = true;
        /// <summary>
        /// Copied from the update settings on each load, and reset both here and in the settings
        /// once an update has been forced.
        /// </summary>
        private bool _forceUpdate = false;

        /// <summary>
        /// The layout flags are restored from the settings in the constructor and written back when
        /// the form closes.
        /// </summary>
        private bool _hideTaskSummary = false;
        private bool _hideCalendar = false;
        private bool _showArchivedMilestones = false;
        private bool _showArchivedProjects = false;

        /// <summary>
        /// _readOnly mirrors the store. _locked is true when the store is locked by someone other
        /// than this instance. Either flag makes saveProjectManager skip writing.
        /// </summary>
        private bool _readOnly = false;
        private bool _locked = false;

        //=====================================================================
        // Constructor/Destructors
        //=====================================================================
        public ProjectMainForm()
        {
            try
            {
            // validate the license
            try
            {
                // LicenseManager.Validate throws LicenseException when no valid license is found.
                // Both that case and a CheckValidity result other than Good leave License null,
                // which the rest of the form treats as the Personal edition.
                License = (TSLicense)System.ComponentModel.LicenseManager.Validate(typeof(ProjectMainForm), this);
                LicenseErrorType e = License.CheckValidity();
                if (LicenseErrorType.Good != e)
                    License = null;
            }
            catch (LicenseException)
            {
                License = null;
            }
            if (null != License)
            {
                // A license counts as a trial only when the data entry under this fixed key holds
                // the string "trial". The first DateLicenseRule among the license rules then
                // supplies the remaining days.
                if (License.Data.ContainsKey("4ec826e1-ffae-44aa-9571-38c380249e10"))
                {
                    ILicenseData iLicenseData = License.Data["4ec826e1-ffae-44aa-9571-38c380249e10"] as ILicenseData;
                    string sIsTrial = iLicenseData.GetData() as string;
                    if (sIsTrial == "trial")
                    {
                        _dateRule = null;
                        foreach (Object o in License.Rules)
                        {
                            if (o is CyteBex.DateLicenseRule)
                            {
                                _dateRule = o as DateLicenseRule;
                                break;
                            }
                        }
                    }
                }
            }
            // create a project store - eventually this can be created from a config file
            string projectStoreName = "ProjectLib.FileProjectStore";
            // The store is created from a type name through the factory, and this form uses it for
            // every load, save and lock call.
            ProjectStoreFactory factory = new ProjectStoreFactory();
            _projectStore = factory.GetProjectStore(projectStoreName);
            _refreshTimer = new System.Windows.Forms.Timer();

            Console.WriteLine(_projectStore.GetType().Name);

            _reportControls = new List<ProjectControls.ReportSurfaceControl>();

            // set the language here
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);

            InitializeComponent();

            // add the help provider
            FileInfo fi = new FileInfo(Application.ExecutablePath);
            string sHelpFile = fi.DirectoryName + "\\projectmanager.chm";
            helpProvider1.HelpNamespace = sHelpFile;

            // do the translations - <I only provide the English>
            doTranslations();
            listViewTasks.Columns[0].Width = 200;
            listViewTasks.Groups.Clear();
            // The task list starts with two groups, one for incomplete tasks and one for completed
            // tasks.
            listViewTasks.Groups.Add("groupIncomplete", "Still to Do");
            listViewTasks.Groups.Add("groupComplete", "Completed");
            
            // Load the application settings that seem necessary before loading
            // the project management - the form size and task column width
            // are the only two that seem necessary.  The rest can be loaded
            // in here and all will appear nice
            Properties.Settings.Default.Reload();
            this.Size = Properties.Settings.Default.Size;
            this.Location = Properties.Settings.Default.Location;
            if (Properties.Settings.Default.FormMainMaximized)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;

            this.columnHeaderTask.Width = Properties.Settings.Default.TaskColumnWidth;
            this.columnHeaderLabels.Width = Properties.Settings.Default.LabelColumnWidth;
            this.milestoneListView1.ColumnHeaderMilestone.Width = Properties.Settings.Default.MilestoneColumnWidth;
            this.columnHeaderName.Width = Properties.Settings.Default.NoteNameColumnWidth;
            this._hideTaskSummary = Properties.Settings.Default.HideTaskSummary;
            this._hideCalendar = Properties.Settings.Default.HideCalendar;

            // load up the default database file or the one passed
            // in on the command line
            string[] args = System.Environment.GetCommandLineArgs();
            // args[0] is the executable's own path, so a file passed on the command line is
            // args[1]. Any extra arguments are ignored.
            if (args.Length > 1)
            {
                // open the file passed on the command line
                _filename = args[1];
            }
            else
            {
                _filename = Properties.Settings.Default.Filename;
            }
            toolStripStatusLabelFile.Text = _filename;

            hideTaskSummaryOperation(_hideTaskSummary);
            hideCalendarOperation(_hideCalendar);
            }
            catch (Exception ex)
            {
                // Shows a notice and then rethrows, so a failed constructor still fails for its
                // caller.
                MessageBox.Show(Localizer.Instance.Translate("There was a problem creating the main form.  Please send the error to support@helpdesk.example"));
                throw ex;
            }
        }

        /// <summary>
        /// Shows the days-left message only for a trial license. It is called before loads, saves,
        /// refreshes and reports, so a trial user sees it at each of those points.
        /// </summary>
        void trialLicenseCheck()
        {
            if (null != _dateRule)
            {
                // if this is a trial copy check for days
                int iDaysLeft = _dateRule.DaysLeft(License.Rules.Header);
                System.Windows.Forms.MessageBox.Show(String.Format(Localizer.Instance.Translate("This is a trial version of Project Manager .NET Pro.  You have {0} days left."), iDaysLeft));
            }

        }

        // this is for a multi-user situation ...
        void _refreshTimer_Tick(object sender, EventArgs e)
        {
            // Reloads from the store only when this instance does not hold the lock, so an
            // instance that is editing is not replaced by the stored copy.
            if (!_projectStore.HasLock())
                refreshProjectManager();
        }

        void doTranslations()
        {
            // setup the localizer
            Localizer.Instance.Name = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            // The dictionary is read from dictionary.xml next to the executable and is named after
            // the current UI culture.
            FileInfo fiApp = new FileInfo(Application.ExecutablePath);
            string sPath = fiApp.DirectoryName + "\\dictionary.xml";
            Localizer.Instance.Filename = sPath;
            Localizer.Instance.LoadDictionary(sPath);

            this.toolStripMenuItem1.Text = Localizer.Instance.Translate(toolStripMenuItem1.Text);

            this.toolsToolStripMenuItem.Text = Localizer.Instance.Translate(toolsToolStripMenuItem.Text);
            this.toolStripButton2.Text = Localizer.Instance.Translate(toolStripButton2.Text);
            this.toolStripButton3.Text = Localizer.Instance.Translate(toolStripButton3.Text);
            this.toolStripButtonAddTask.Text = Localizer.Instance.Translate(toolStripButtonAddTask.Text);

            // note that i have to translate headers for listviews with DockContainer's
            this.listViewTasks.Columns[0].Text = Localizer.Instance.Translate(listViewTasks.Columns[0].Text);
            this.listViewTasks.Columns[1].Text = Localizer.Instance.Translate(listViewTasks.Columns[1].Text);
            this.listViewTasks.Columns[2].Text = Localizer.Instance.Translate(listViewTasks.Columns[2].Text);

            Localizer.Instance.TranslateControls(this);
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripMilestones);
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripTasks);

            this.columnHeaderDate.Text = Localizer.Instance.Translate(columnHeaderDate.Text);
            this.columnHeaderLabel.Text = Localizer.Instance.Translate(columnHeaderLabel.Text);
            this.columnHeaderName.Text = Localizer.Instance.Translate(columnHeaderName.Text);

            // The filter's "show all" value is stored translated so that it matches the translated
            // combo entry.
            _tagFilter = Localizer.Instance.Translate("Show All");

            milestoneListView1.DoTranslations();
        }

        private void ProjectMainForm_Load(object sender, EventArgs e)
        {
            // The window title reflects the edition: Professional when a license is present, with
            // the days left for a trial, and Personal otherwise.
            if (null != License)
            {
                if (null != _dateRule)
                    Text = String.Format(Localizer.Instance.Translate("Project Manager .NET Professional - Trial ({0} days left)"),
                        _dateRule.DaysLeft(License.Rules.Header));
                else
                    Text = Localizer.Instance.Translate("Project Manager .NET Professional");
            }
            else
            {
                Text = Localizer.Instance.Translate("Project Manager .NET Personal");
            }

            loadProjectManager();

            ProjectManagerUI.Update.Default.Reload();
            if (ProjectManagerUI.Update.Default.EnableVersionCheck)
            {
                DateTime dtLastCheck = ProjectManagerUI.Update.Default.VersionLastChecked.Date;
                // days since last check
                int iDaysForCheck = ProjectManagerUI.Update.Default.DaysForCheck;
                DateTime dt = DateTime.Now.Date;
                TimeSpan ts = dt.Subtract(dtLastCheck);
                // Uses whole calendar days. For example, with DaysForCheck at 7, a last check 8
                // days ago gives 8 >= 7 and starts a silent check (false), while 3 days ago does
                // nothing. The new date is saved as soon as the check starts, whatever the check's
                // result.
                if (ts.Days >= iDaysForCheck)
                {
                    backgroundWorkerVersionCheck.RunWorkerAsync(false);
                    ProjectManagerUI.Update.Default.VersionLastChecked = DateTime.Now.Date;
                    ProjectManagerUI.Update.Default.Save();
                }
            }
            else
            {
                // the first time we should save the date without calling update
                // this will set the datetime the first time
                ProjectManagerUI.Update.Default.VersionLastChecked = DateTime.Now.Date;
                ProjectManagerUI.Update.Default.Save();
            }

            // Converts minutes to milliseconds. For example, 2.5 minutes gives 150000.
            timerAutoSave.Interval = Convert.ToInt32(Properties.Settings.Default.AutoSaveTime * 60000);
            if (Properties.Settings.Default.AutoSaveEnabled)
            {
                timerAutoSave.Enabled = true;
            }
            else
            {
                timerAutoSave.Enabled = false;
            }

            // setup the refresh timer to poll the central database
            _refreshTimer.Interval = Properties.Settings.Default.AutoRefreshTime;
            // The Tick handler is attached here, once per Load, whether or not refreshing is
            // enabled, so enabling it later in settings only needs to flip Enabled.
            _refreshTimer.Tick += new EventHandler(_refreshTimer_Tick);
            if (Properties.Settings.Default.AutoRefreshEnabled)
                _refreshTimer.Enabled = true;
            else
                _refreshTimer.Enabled = false;

            loadPlugins();

            // Without a license, the clock and cost controls and their separators are hidden and
            // the upgrade menu item is shown. With a license, the opposite happens.
            if (!LicenseCheck("", false)) // Second Parameter determines if a warning message appears.
            {
                toolStripButtonProjectClockInOut.Visible = false;
                toolStripSeparator23.Visible = false;

                toolStripButtonClockIn.Visible = false;
                toolStripSeparator16.Visible = false;
                clockInToolStripMenuItem.Visible = false;
                toolStripSeparator9.Visible = false;
                globalClockOutToolStripMenuItem.Visible = false;
                toolStripSeparator24.Visible = false;

                label9.Visible = false;
                label10.Visible = false;
                label12.Visible = false;
                label14.Visible = false;

                labelTimeOn.Visible = false;
                labelCost.Visible = false;
                labelTimeEstimate.Visible = false;
                labelEstimatedCost.Visible = false;

                checkOutProVersionToolStripMenuItem.Visible = true;

            }
            else
            {
                toolStripButtonProjectClockInOut.Visible = true;
                toolStripSeparator23.Visible = true;

                toolStripButtonClockIn.Visible = true;
                toolStripSeparator16.Visible = true;
                clockInToolStripMenuItem.Visible = true;
                toolStripSeparator9.Visible = true;
                globalClockOutToolStripMenuItem.Visible = true;
                toolStripSeparator24.Visible = true;

                label9.Visible = true;
                label10.Visible = true;
                label12.Visible = true;
                label14.Visible = true;

                labelTimeOn.Visible = true;
                labelCost.Visible = true;
                labelTimeEstimate.Visible = true;
                labelEstimatedCost.Visible = true;

                checkOutProVersionToolStripMenuItem.Visible = false;

            }

        }

        private void ProjectMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // With no loaded manager, nothing is saved, including the layout.
            if (null == _manager) return;

            // Size and location are stored only when the window is not maximized, so the maximized
            // bounds never replace the normal bounds to restore.
            if (this.WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.FormMainMaximized = true;
            }
            else
            {
                Properties.Settings.Default.Size = this.Size;
                Properties.Settings.Default.Location = this.Location;
                Properties.Settings.Default.FormMainMaximized = false;
            }
            Properties.Settings.Default.Filename = _filename;
            Properties.Settings.Default.TaskColumnWidth = columnHeaderTask.Width;
            Properties.Settings.Default.RatingColumnWidth = columnHeaderRating.Width;
            Properties.Settings.Default.LabelColumnWidth = columnHeaderLabels.Width;
            Properties.Settings.Default.MilestoneColumnWidth = milestoneListView1.ColumnHeaderMilestone.Width;
            Properties.Settings.Default.NoteNameColumnWidth = columnHeaderName.Width;
            Properties.Settings.Default.HideTaskSummary = _hideTaskSummary;
            Properties.Settings.Default.HideCalendar = _hideCalendar;

            if (null != _manager.CurrentProject)
                Properties.Settings.Default.LastProjectId = _manager.CurrentProject.Id;

            if (null != _manager.CurrentMilestone)
                Properties.Settings.Default.LastMilestoneId = _manager.CurrentMilestone.Id;

            Properties.Settings.Default.Save();
            // save the project manager
            saveProjectManager(false);

            _projectStore.Unlock(false);
        }

        /// <summary>
        /// Reloads the manager from the store and redraws the project views, unless this instance
        /// holds the lock. The read-only display is updated in both cases.
        /// </summary>
        private void refreshProjectManager()
        {

            trialLicenseCheck();
            if (!_projectStore.HasLock())
            {
                _manager = _projectStore.LoadProject();
                _readOnly = _projectStore.ReadOnly;
                setLocked();
                //  update view elements
                refreshProjectList();
                refreshLabelFilterCombos();
                refreshLabelForm();
            }
            setReadOnlyMode();
        }

        /// <summary>
        /// Saves the manager through the store only when the file is neither read-only nor locked,
        /// and stores the returned instance. A failed save is reported and leaves the old instance
        /// in place. The views are redrawn only when refresh is true, and the wait cursor is
        /// restored even if this throws.
        /// </summary>
        private void saveProjectManager(bool refresh)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (!_readOnly && !_locked)
                {
                    try
                    {
                        _manager = _projectStore.SaveProject(_manager);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Localizer.Instance.Translate("Save"));
                    }
                    if (refresh)
                    {
                        //  update view elements
                        refreshProjectList();
                        refreshLabelFilterCombos();
                        refreshLabelForm();
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Reopens _filename: it releases any old lock, retargets the store and loads. If the load
        /// yields nothing, it offers to create a new file. If the user declines, it builds an
        /// unsaved in-memory manager with a default user and a default project.
        /// </summary>
        private void loadProjectManager()
        {
            trialLicenseCheck();

            // This is our forced Update ... This is called if the paramater is specified in Project Manager.exe.config file ...
            _forceUpdate = ProjectManagerUI.Update.Default.ForceUpdate;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                _projectStore.Unlock(false);
                _projectStore.Source = _filename;
                _manager = null;
                _manager = _projectStore.LoadProject();
                if (null == _manager)
                {
                    if (newProjectFileOperation() == false)
                    {
                        _manager = new ProjectManager();
                        User user = _manager.AddUser("User", "Default");
                        _manager.DefaultUser = user;
                        _manager.CurrentProject = _manager.AddProject("Default Project", user);
                    }
                }
                else
                {
                    setLocked();
                    // Runs the project updater when updating is forced or the data needs it, and
                    // only on a file this instance may write. A failed save after the update is
                    // ignored.
                    if ((_forceUpdate || _manager.NeedsUpdating()) && !_locked && !_readOnly)
                    {
                        ProjectUpdater updater = new ProjectUpdater(_manager);
                        updater.Update();
                        try
                        {
                            _projectStore.SaveProject(_manager);
                        }
                        catch
                        {
                        }
                    }
                    // A forced update is one-shot. The setting is cleared even when the file was
                    // locked and no update ran.
                    if (_forceUpdate)
                    {
                        ProjectManagerUI.Update.Default.ForceUpdate = false;
                        ProjectManagerUI.Update.Default.Save();
                        _forceUpdate = false;
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (null == _manager)
            {
                // Closing here ends the application, because without a manager none of the views
                // can work.
                MessageBox.Show(Localizer.Instance.Translate("A project file could not be loaded or created.  The application must exit."));
                this.Close();
            }
            else
            {
                setReadOnlyMode();
                string msg = Localizer.Instance.Translate("This file is either Locked or Read-Only.  Changes you make cannot be saved to this file.");
                string caption = Localizer.Instance.Translate("Locked or Read-Only File");
                if (_locked || _readOnly)
                    System.Windows.Forms.MessageBox.Show(msg, caption);
                

                _manager.GetLicense();
                refreshProjectList();
                refreshLabelFilterCombos();
                refreshLabelForm();
            }
        }
        /// <summary>
        /// Recomputes both flags from the store. The manual Refresh item is enabled only while
        /// another holder has the lock, which is the only case where reloading can show changes.
        /// </summary>
        private void setLocked()
        {
            _locked = false;
            _readOnly = _projectStore.ReadOnly;
            if (_projectStore.Locked && !_projectStore.HasLock())
                _locked = true;
            if (!_locked)
                refreshToolStripMenuItem.Enabled = false;
            else
                refreshToolStripMenuItem.Enabled = true;

        }
        private void setReadOnlyMode()
        {
            if (_readOnly || _locked)
            {
                this.saveProjectToolStripMenuItem.Enabled = false;
                this.importToolStripMenuItem.Enabled = false;
                // Both lock states show the same status text. Save and Import are disabled in
                // either case.
                if (_locked)
                    toolStripStatusLabelFile.Text = _filename + " - " + Localizer.Instance.Translate("Read Only");
                else
                    toolStripStatusLabelFile.Text = _filename + " - " + Localizer.Instance.Translate("Read Only");
            }
            else
            {
                this.saveProjectToolStripMenuItem.Enabled = true;
                this.importToolStripMenuItem.Enabled = true;
                toolStripStatusLabelFile.Text = _filename + " - " + Localizer.Instance.Translate("Edit Mode");
            }

        }

        /// <summary>
        /// Returns true exactly when a license is present. An empty message is replaced by a
        /// default question; otherwise the upgrade question is appended. For example, a report
        /// message becomes that sentence, two spaces, then the question. With showMessage, a Yes
        /// answer opens the buy page.
        /// </summary>
        internal static bool LicenseCheck(string message, bool showMessage)
        {
            bool validLicense = false;
            if (message.Length == 0)
                message = Localizer.Instance.Translate("Feature not supported in Personal Edition.  Would you like to upgrade to the Professional Edition?");
            else
                message = message = message + "  " + Localizer.Instance.Translate("Would you like to upgrade to the Professional Edition?");

            if (null == License)
            {
                if (showMessage)
                {
                    if (MessageBox.Show(message, Localizer.Instance.Translate("Feature Support"), MessageBoxButtons.YesNoCancel)
                        == DialogResult.Yes)
                    {
                        displayUpgradeInfoPage();
                    }
                }
            }
            else
                validLicense = true;

            return validLicense;

        }

        private static void displayUpgradeInfoPage()
        {
            goToBuyPage();
        }

        /// <summary>
        /// Shows or hides the plugin menus according to the license, but fills them either way.
        /// Every DLL in the base directory is loaded. Assemblies that cannot be loaded or whose
        /// types cannot be read are skipped.
        /// </summary>
        private void loadPlugins()
        {
            if (!LicenseCheck("", false))
            {
                reportsToolStripMenuItem.Visible = false;
                importToolStripMenuItem.Visible = false;
                toolStripMenuItemExport.Visible = false;
                toolStripSeparator15.Visible = false;
            }
            else
            {
                reportsToolStripMenuItem.Visible = true;
                importToolStripMenuItem.Visible = true;
                toolStripMenuItemExport.Visible = true;
                toolStripSeparator15.Visible = true;
            }


            // clear out all the report and import menu items
            reportsToolStripMenuItem.DropDownItems.Clear();
            importToolStripMenuItem.DropDownItems.Clear();
            toolStripMenuItemExport.DropDownItems.Clear();

            System.Collections.ArrayList items = new System.Collections.ArrayList();
            System.Collections.ArrayList importItems = new System.Collections.ArrayList();
            System.Collections.ArrayList exportItems = new System.Collections.ArrayList();

            // search the program's own folder for any dll which implements a report, export or import interface
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string[] files = Directory.GetFiles(path, "*.dll");
            foreach (string file in files)
            {
                Type[] ts;
                try
                {
                    Assembly assembly = System.Reflection.Assembly.LoadFrom(file);
                    ts = assembly.GetTypes();
                }
                catch
                {
                    continue;   // a native library, or one whose types cannot be loaded
                }
                foreach (Type t in ts)
                {
                    // Interfaces are matched by simple name. A type is checked as a report, then
                    // as an exporter, then as an importer, so a type that implements several is
                    // registered only under the first. If creating an instance fails, for example
                    // because the type has no parameterless constructor, the type is skipped
                    // silently.
                    if (null != t.GetInterface("IProjectReport"))
                    {
                        try
                        {
                            // create an instance of this object to get the short name
                            IProjectReport re = (IProjectReport)Activator.CreateInstance(t);
                            if (null != re)
                            {
                                ToolStripMenuItem item = new ToolStripMenuItem();
                                item.Text = Localizer.Instance.Translate(re.ReportName);
                                item.Tag = re;
                                item.Click += new EventHandler(item_Report_Click);
                                PluginObject oj = new PluginObject(re.ReportName, item);
                                items.Add(oj);
                            }
                        }
                        catch
                        {
                        }

                    }
                    else if (null != t.GetInterface("IProjectExporter"))
                    {
                        try
                        {
                            // create an instance of this object to get the short name
                            IProjectExporter e = (IProjectExporter)Activator.CreateInstance(t);
                            if (null != e)
                            {
                                // Exporters that report Displayed as false get no menu item.
                                if (e.Displayed)
                                {
                                    ToolStripMenuItem item = new ToolStripMenuItem();
                                    item.Text = Localizer.Instance.Translate("Export") + " " + Localizer.Instance.Translate(e.Name);
                                    item.Tag = e;
                                    item.Click += new EventHandler(item_Export_Click);
                                    PluginObject oj = new PluginObject(e.Name, item);
                                    exportItems.Add(oj);
                                }
                                else
                                {
                                    e = null;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (null != t.GetInterface("IProjectImporter"))
                    {
                        try
                        {
                            // create an instance of this object to get the short name
                            IProjectImporter i = (IProjectImporter)Activator.CreateInstance(t);
                            if (null != i)
                            {
                                ToolStripMenuItem item = new ToolStripMenuItem();
                                item.Text = Localizer.Instance.Translate("Import") + " " + Localizer.Instance.Translate(i.Name);
                                item.Tag = i;
                                item.Click += new EventHandler(item_Import_Click);
                                PluginObject oj = new PluginObject(i.Name, item);
                                importItems.Add(oj);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // First Sort the Items Added .......
            items.Sort(StringComparer.CurrentCulture);
            // Each list is sorted before it is added to the menus.
            exportItems.Sort(StringComparer.CurrentCulture);
            importItems.Sort(StringComparer.CurrentCulture);

            // Now All Report Items that need to go in a particular group we add Groups!  First create a hash with all group names in it
            SortedList<string, ToolStripMenuItem> reportItemsByGroup = new SortedList<string, ToolStripMenuItem>();

            // loop through all found items and add them to
            foreach (PluginObject o in items)
            {
                IProjectReport projectReport = o.Item.Tag as IProjectReport;
                // Reports with an empty ReportGroup go directly into the Reports menu. The others
                // are collected under a submenu that is created the first time its group is seen.
                if (projectReport.ReportGroup.Length == 0)
                {
                    this.reportsToolStripMenuItem.DropDownItems.Add(o.Item);
                }
                else
                {
                    int index = reportItemsByGroup.IndexOfKey(Localizer.Instance.Translate(projectReport.ReportGroup));
                    if (index != -1)
                    {
                        ToolStripMenuItem reportGroup = reportItemsByGroup.Values[index];
                        reportGroup.DropDownItems.Add(o.Item);
                    }
                    else
                    {
                        ToolStripMenuItem reportGroup = new ToolStripMenuItem(Localizer.Instance.Translate(projectReport.ReportGroup));
                        reportGroup.Text = Localizer.Instance.Translate(projectReport.ReportGroup);
                        reportItemsByGroup.Add(reportGroup.Text, reportGroup);
                        reportGroup.DropDownItems.Add(o.Item);
                    }
                }
            }

            // Now we simply add each group ..
            foreach (KeyValuePair<string, ToolStripMenuItem> group in reportItemsByGroup)
            {
                this.reportsToolStripMenuItem.DropDownItems.Add(group.Value);
            }

            foreach (PluginObject o in exportItems)
            {
                toolStripMenuItemExport.DropDownItems.Add(o.Item);
            }
            foreach (PluginObject o in importItems)
            {
                importToolStripMenuItem.DropDownItems.Add(o.Item);
            }


        }
        /// <summary>
        /// Requires a license and then creates a new report instance from the menu item's prototype
        /// type, so every open tab or window has its own report. The form subscribes to that
        /// report's notifications.
        /// </summary>
        private void item_Report_Click(object sender, EventArgs e)
        {
            if (!LicenseCheck(Localizer.Instance.Translate("Reports are only available in the Professional Version."), true)) return;
            trialLicenseCheck();

            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                IProjectReport o = item.Tag as IProjectReport;
                IProjectReport p = (IProjectReport)Activator.CreateInstance(o.GetType());
                // subscribe to get notifications
                p.Subscribe(this);

                // create a control to draw on and push the pointer down to the plugin

                ProjectControls.ReportSurfaceControl s = null;
                ProjectControls.ReportRenderForm formWindow = null;
                ProjectControls.ReportRenderTabPage formPage = null;

                // A native renderer keeps its own type. Any other renderer is forced to a window
                // or a tab, depending on the setting.
                if (Properties.Settings.Default.DisplayReportsInWindow)
                {
                    if (p.RenderType != ReportRenderType.RenderNative)
                        p.RenderType = ReportRenderType.RenderAsWindow;
                }
                else
                {
                    if (p.RenderType != ReportRenderType.RenderNative)
                        p.RenderType = ReportRenderType.RenderAsTab;
                }

                switch (p.RenderType)
                {
                    case ReportRenderType.RenderAsTab:
                        formPage = new ReportRenderTabPage();
                        formPage.Text = Localizer.Instance.Translate(p.ReportName);
                        formPage.CloseTab += new EventHandler(page_CloseTab);
                        formPage.Tag = p;
                        s = formPage.ReportSurfaceControl;
                        s.Report = p;
                        break;
                    case ReportRenderType.RenderAsWindow:
                        // target to a window render ...
                        formWindow = new ReportRenderForm();
                        formWindow.Text = Localizer.Instance.Translate(p.ReportName);
                        formWindow.CloseWindow += new EventHandler(form_CloseWindow);
                        // New report windows reuse the last saved location and size, which
                        // form_CloseWindow stores when a window closes.
                        formWindow.Location = Properties.Settings.Default.ReportWindowLocation;
                        formWindow.Size = Properties.Settings.Default.ReportWindowSize;
                        formWindow.Tag = p;
                        s = formWindow.ReportSurfaceControl;
                        s.Report = p;

                        break;
                }

                // The surface is registered before the report runs, but the tab or window is shown
                // only when Report returns true.
                _reportControls.Add(s);
                // if he plugin will render itself here ...
                if (p.Report(_manager, s))
                {
                    switch (p.RenderType)
                    {
                        case ReportRenderType.RenderAsTab:
                            // add the control to the tab control ....
                            if (null != formPage)
                            {
                                tabControl1.TabPages.Add(formPage);
                                tabControl1.SelectedTab = formPage;
                            }
                            break;
                        case ReportRenderType.RenderAsWindow:
                            // show the window
                            if (null != formWindow)
                                formWindow.Show();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the closing window's bounds for the next report window and removes its surface
        /// from the tracked list.
        /// </summary>
        void form_CloseWindow(object sender, EventArgs e)
        {
            if (sender is Form)
            {
                Properties.Settings.Default.ReportWindowLocation = (sender as Form).Location;
                Properties.Settings.Default.ReportWindowSize = (sender as Form).Size;
                Properties.Settings.Default.Save();
            }
            // remove the association for the proxy objects ...
            _reportControls.Remove((sender as ReportRenderForm).ReportSurfaceControl);
        }

        /// <summary>
        /// Stops tracking the tab's surface and removes the tab from the tab control.
        /// </summary>
        void page_CloseTab(object sender, EventArgs e)
        {
            _reportControls.Remove((sender as ReportRenderTabPage).ReportSurfaceControl);
            ReportRenderTabPage page = sender as ReportRenderTabPage;
            tabControl1.TabPages.Remove(page);
        }


        /// <summary>
        /// Receives notifications from subscribed reports. Task data navigates to that task, and a
        /// BulkChangeManager signal rebuilds the milestone list and the reports. Other signals are
        /// ignored.
        /// </summary>
        public void Signal(object sender, Type type, object data)
        {
            if (data is Task)
            {
                Task t = data as Task;
                navigateToTaskOperation(t);
            }
            else if (type == typeof(BulkChangeManager))
            {
                refreshMilestoneList(_manager.CurrentProject, true);
                this.RefreshReports();
            }
        }

        private void item_Export_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem item = sender as ToolStripItem;
                IProjectExporter exporter = item.Tag as IProjectExporter;
                // Only exporters marked as licensed need the Professional license check. Unmarked
                // exporters also run in the Personal edition.
                if (exporter.Licensed)
                {
                    if (!LicenseCheck(Localizer.Instance.Translate("This Export is only allowed in the Professional version."), true)) return;
                }
                exporter.ProjectManager = _manager;
                exporter.Export();
            }
        }

    }
}
