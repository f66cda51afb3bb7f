/*
 * Builds a list of tasks for the current project, queried with the "completed" option set to
 * "false", and shows it on a report surface with buttons for bulk change, clipboard copy and HTML
 * or CSV export. Report must run first: it stores the manager, the query parameters and the
 * surface, and it attaches the click and export handlers. Refresh reruns the stored parameters
 * against that same surface. The query result is kept twice: as the sorted task list that feeds
 * the list view and HTML export, and as _reportables, which feeds CSV export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using ProjectControls;
using ProjectQueries;
using ProjectExports;
using TSSubscriber;

namespace ProjectBasicReports
{
    /// <summary>
    /// Report state lives in the fields below plus _manager and _reportables, which this class
    /// assigns but does not declare.
    /// </summary>
    class IncompletedTaskReport : BaseProjectReport<Task>, IProjectReport
    {
        #region Private Members
        /// <summary>
        /// Sorted query result; it is null until Report runs and is replaced, not edited, on each
        /// Report or Refresh.
        /// </summary>
        List<Task> _results;
        ReportListView<Task> _listView;
        ReportSurfaceControl _rsurface;
        /// <summary>
        /// Holds the single parameter built by Report, so that Refresh can rerun the same query
        /// without rebuilding it.
        /// </summary>
        List<TaskQueryParameter> _parameters;

        private ReportRenderType _renderType = ReportRenderType.RenderAsTab;
        #endregion

        #region Constructors (1)
        public IncompletedTaskReport()
        {
            _parameters = new List<TaskQueryParameter>();
        }
        #endregion

        #region Properties (7)
        public string ReportName
        {
            get { return "Tasks Incomplete"; }
        }

        public string ReportGroup
        {
            get { return "Basic Task Reports"; }
        }

        public bool Licensed
        {
            get { return true; }
        }

        public ReportRenderType RenderType
        {
            get { return _renderType; }
            set 
            {
                _renderType = value;
            }
        }

        public bool ExportEnabled
        {
            get { return true; }
        }

        public bool PrintEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Refresh depends on state left by Report, so it only works after Report has run.
        /// </summary>
        public bool NeedsRefresh
        {
            get { return true; }
        }
        #endregion

        #region Public Methods
        public bool Report(ProjectManager manager, UserControl surface)
        {
            // The surface must be a ReportSurfaceControl: any other control makes the cast yield
            // null and the next line throw a NullReferenceException.
            _rsurface = surface as ReportSurfaceControl;
            // Clearing first drops the list view of any earlier run, so repeated calls leave only
            // one view on the panel.
            _rsurface.PanelReportData.Controls.Clear();
            _manager = manager;
            IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
            TaskQueryParameter param = new TaskQueryParameter();
            // With no current project the parameter carries no project; what that means for the
            // result is up to the query.
            if (manager.CurrentProject != null)
            {
                param.Projects.Add(manager.CurrentProject);
            }
            // This option pair is what separates this report from the rating report, which builds
            // the same parameter without it.
            param.Options.Add("completed", "false");
            // Cleared and refilled rather than recreated, so _parameters holds exactly this one
            // parameter after Report.
            _parameters.Clear();
            _parameters.Add(param);
            _results = query.Query(_manager, _parameters);
            // Sorting in place before the copies below means the list view, _reportables and the
            // HTML export all see the same order.
            _results.Sort(new GenericTaskComparerDue());
            _reportables = new List<IReportable>();
            foreach (IReportable reportable in _results)
                _reportables.Add(reportable);
            // The view is built from the same list instance as _results; Refresh later hands it a
            // new list through Results instead of creating a new view.
            _listView = new ReportListView<Task>(_results, this);
            _listView.LoadData();
            _listView.Parent = _rsurface.PanelReportData;
            _rsurface.PanelReportData.Controls.Add(_listView);
            _rsurface.StatusStripControl.Items.Clear();
            // For example, a query returning 12 tasks shows "Total: 12".
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));
            // an earlier run on this surface added these handlers: drop them before adding them again
            _rsurface.ButtonPrint.Click -= new EventHandler(ButtonPrint_Click);
            _rsurface.ButtonPrint.Click += new EventHandler(ButtonPrint_Click);
            _rsurface.ButtonChange.Click -= new EventHandler(ButtonChange_Click);
            _rsurface.ButtonChange.Click += new EventHandler(ButtonChange_Click);
            _rsurface.ButtonClipboard.Click -= new EventHandler(ButtonClipboard_Click);
            _rsurface.ButtonClipboard.Click += new EventHandler(ButtonClipboard_Click);
            _rsurface.ExportHTML -= new EventHandler(_rsurface_ExportHTML);
            _rsurface.ExportHTML += new EventHandler(_rsurface_ExportHTML);
            _rsurface.ExportCSV -= new EventHandler(_rsurface_ExportCSV);
            _rsurface.ExportCSV += new EventHandler(_rsurface_ExportCSV);
          

            return true;
        }

        /// <summary>
        /// Needs Report to have run: it reads _manager, _parameters and _rsurface set there, and
        /// the filter used is the one stored then, even if the manager's current project has since
        /// changed.
        /// </summary>
        public bool Refresh()
        {
            IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
            _results = query.Query(_manager, _parameters);
            _results.Sort(new GenericTaskComparerDue());
            // A new list is made so CSV export sees the refreshed tasks, not the ones from the
            // earlier run.
            _reportables = new List<IReportable>();
            foreach (IReportable reportable in _results)
                _reportables.Add(reportable);
            if (_listView != null)
                _listView.Results = _results;
            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));
            return true;
        }

        private void ButtonChange_Click(object sender, EventArgs e)
        {
            List<Task> changeList = new List<Task>();
            // Only selected rows go to BulkChange; with nothing selected it gets an empty list. A
            // row whose Tag is not a Task adds a null entry, unlike the clipboard handler, which
            // skips such rows.
            foreach (ListViewItem item in _listView.SelectedItems)
            {
                changeList.Add(item.Tag as Task);
            }
            BulkChange(changeList);
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        private void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        private void _rsurface_ExportCSV(object sender, EventArgs e)
        {
            ExportToCSV(_reportables);
        }

        #region Private Member Methods (1)
        void ButtonClipboard_Click(object sender, EventArgs e)
        {
            // Nothing happens with an empty result, but with results and no selection an empty
            // list is still passed to the clipboard helper.
            if (_results != null && _results.Count > 0)
            {
                List<IReportable> items = new List<IReportable>();
                foreach (ListViewItem item in _listView.SelectedItems)
                {
                    if (item.Tag is IReportable)
                        items.Add(item.Tag as IReportable);
                }
                new ProjectHelper(_manager).CopyReportablesToClipboard(items);
            }
        }
        #endregion
        /// <summary>
        /// Exports the report to HTML
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            bool retval = false;

            // The check is on _results, so an export before Report or after an empty query shows
            // the message and returns false.
            if (_results != null && _results.Count > 0)
            {
                // Built from _results rather than taken from _reportables; both hold the same
                // tasks in the same order.
                List<IReportable> reportables = new List<IReportable>();

                foreach (Task obj in _results)
                {
                    reportables.Add(obj);
                }
                HTMLReportExporter exporter = new HTMLReportExporter();
                exporter.ReportName = this.ReportName;
                exporter.ProjectManager = manager;
                exporter.Export(manager, null, reportables);
                retval = true;
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
            return retval;
        }

        /// <summary>
        /// Exports to a csv file
        /// </summary>
        public void ExportToCSV(List<IReportable> reportables)
        {
            // The guard is on the argument: the CSV handler passes _reportables, which is null
            // before Report runs and empty when the query found nothing.
            if (reportables != null && reportables.Count > 0)
            {
                CSVReportExporter exporter = new CSVReportExporter();
                exporter.ReportName = this.ReportName;
                // Uses the stored manager, so this also needs Report to have run first.
                exporter.ProjectManager = _manager;
                exporter.Export(_manager, null, reportables);
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
        }
        #endregion

        #region Print (1)
        public bool Print(ProjectManager manager)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Both interface members forward to the base class implementations of the same name.
        /// </summary>
        void IProjectReport.Subscribe(ISubscriber subscriber) => base.Subscribe(subscriber);

        void IProjectReport.Unsubscribe(ISubscriber subscriber) => base.Unsubscribe(subscriber);
    }
}
