/*
 * Lists the tasks of the current project that are not completed and carry a due_end option of
 * today's date, on a report surface with CSV, HTML and clipboard exports and a bulk change button.
 * Report has to be called before anything else: it binds the surface, saves the manager and the
 * query parameter, fills a new list and attaches its handlers to the surface. Refresh reruns that
 * saved parameter and updates the same list view and its total. Each run rebuilds both the Task
 * results used by the list and the HTML export and the IReportable copy used by the CSV export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using ProjectQueries;
using ProjectControls;
using TSSubscriber;


namespace ProjectBasicReports
{
    /// <summary>
    /// A report which displays the overdue tasks for a list of projects.
    /// </summary>
    internal class OverdueTaskReport : BaseProjectReport<Task>, IProjectReport
    {
        private List<Task> _results;
        private ReportListView<Task> _listView;
        private ReportSurfaceControl _rsurface;
        private ReportRenderType _renderType = ReportRenderType.RenderAsTab;
        /// <summary>
        /// Filled by Report and reused unchanged by Refresh, so the due_end date stays the one
        /// taken when Report ran, even if Refresh runs on a later day.
        /// </summary>
        private List<TaskQueryParameter> _parameters;


        public OverdueTaskReport() :
            base()
        {
            _parameters = new List<TaskQueryParameter>();
        }

        #region IProjectReport Members


        public string ReportName
        {
            get { return "Tasks Overdue"; }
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
            set { _renderType = value; }
        }

        /// <summary>
        /// Expects a ReportSurfaceControl; the cast is not checked, so any other control fails on
        /// the next line. Returns true whenever it completes.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface)
        {
            _rsurface = surface as ReportSurfaceControl;

            // Removes the previous run's list view so the panel holds a single list.
            _rsurface.PanelReportData.Controls.Clear();

            _manager = manager;

            IProjectQuery<Task, TaskQueryParameter> q = new TaskByProjectQuery();

            TaskQueryParameter p = new TaskQueryParameter();

            // Without a current project no project is added to the parameter, and the query
            // decides the outcome.
            if (manager.CurrentProject != null)
            {
                p.Projects.Add(manager.CurrentProject);
            }

            // The two options together ask for tasks that are not completed and whose due date
            // falls up to the due_end value.
            p.Options.Add("completed", "false");
            // ToShortDateString uses the current culture's short date pattern, so the text handed
            // to the query depends on the machine's locale.
            p.Options.Add("due_end", DateTime.Now.ToShortDateString());

            // Kept in the field so Refresh can repeat this exact query.
            _parameters.Clear();
            _parameters.Add(p);

            _results = q.Query(_manager, _parameters);

            _results.Sort(new GenericTaskComparerDue());


            // IReportable copy used only by the CSV export.
            _reportables = new List<IReportable>();
            foreach (Task t in _results)
            {
                _reportables.Add(t);
            }


            // A new list view per Report run, given this report and the sorted rows; LoadData
            // fills it.
            _listView = new ReportListView<Task>(_results, this);

            _listView.LoadData();

            _listView.Parent = _rsurface.PanelReportData;

            _rsurface.PanelReportData.Controls.Add(_listView);

            _rsurface.StatusStripControl.Items.Clear();
            // The status strip shows the row count, e.g. 3 overdue tasks give "Total: 3".
            _rsurface.StatusStripControl.Items.Add(String.Format("Total: {0}", _results.Count));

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
        /// Only valid after Report, because _rsurface, _manager and _parameters all come from that
        /// call.
        /// </summary>
        public bool Refresh()
        {
            IProjectQuery<Task, TaskQueryParameter> q = new TaskByProjectQuery();

            _results = q.Query(_manager, _parameters);

            _results.Sort(new GenericTaskComparerDue());

            _reportables = new List<IReportable>();
            foreach (Task t in _results)
            {
                _reportables.Add(t);
            }


            // Updates the existing view's rows rather than creating another control.
            if (_listView != null)
                _listView.Results = _results;

            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.StatusStripControl.Items.Add(String.Format("Total: {0}", _results.Count));

            return true;
        }

        /// <summary>
        /// Gathers the selected rows' Tags as Tasks and hands them to BulkChange, which signals
        /// subscribers only if a change was made.
        /// </summary>
        void ButtonChange_Click(object sender, EventArgs e)
        {
            List<Task> tasks = new List<Task>();

            foreach (ListViewItem item in _listView.SelectedItems)
            {
                tasks.Add(item.Tag as Task);
            }

            BulkChange(tasks);
        }

        void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        void _rsurface_ExportCSV(object sender, EventArgs e)
        {
            ExportToCSV(_reportables);
        }

        /// <summary>
        /// Copies just the selected rows with an IReportable Tag; skipped entirely when there are
        /// no results.
        /// </summary>
        private void ButtonClipboard_Click(object sender, EventArgs e)
        {
            if (_results != null && _results.Count > 0)
            {
                List<IReportable> items = new List<IReportable>();

                foreach (ListViewItem c in _listView.SelectedItems)
                {
                    if (c.Tag is IReportable)
                        items.Add(c.Tag as IReportable);
                }

                ProjectHelper p = new ProjectHelper(_manager);
                p.CopyReportablesToClipboard(items);
            }
        }

        public bool ExportEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Exports nothing and shows a message when the list is null or empty.
        /// </summary>
        public void ExportToCSV(List<IReportable> reportables)
        {
            if (reportables != null && reportables.Count > 0)
            {
                ProjectExports.CSVReportExporter c = new ProjectExports.CSVReportExporter();

                c.ReportName = ReportName;
                c.ProjectManager = _manager;
                c.Export(_manager, null, reportables);
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
        }

        /// <summary>
        /// Makes a fresh IReportable list from _results for the HTML exporter; returns true only
        /// when rows were exported.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            bool ret = false;

            if (_results != null && _results.Count > 0)
            {
                List<IReportable> r = new List<IReportable>();

                foreach (Task t in _results)
                {
                    r.Add(t);
                }

                ProjectExports.HTMLReportExporter he = new ProjectExports.HTMLReportExporter();
                he.ReportName = ReportName;
                he.ProjectManager = manager;
                he.Export(manager, null, r);
                ret = true;
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }

            return ret;
        }

        public bool PrintEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// No printing happens here, matching PrintEnabled being false.
        /// </summary>
        public bool Print(ProjectManager manager)
        {

            return false;
        }

        public bool NeedsRefresh
        {
            get { return true; }
        }


        #endregion

    }
}
