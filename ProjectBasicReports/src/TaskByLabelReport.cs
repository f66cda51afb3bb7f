/*
 * Shows every task of the current project grouped by its labels, with no options dialog. Report
 * builds one query parameter holding only the current project, runs TaskByProjectQuery, sorts the
 * tasks and loads them into a ReportByLabelListView. The surface, manager, parameters and results
 * stay in fields, so Refresh can rerun the query and the surface's print, bulk change, clipboard
 * and export handlers act on the latest results. Report must run before Refresh or any handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiroZa;
using TSSubscriber;

using ProjectBasicReports.Properties;
using ProjectLib;
using ProjectControls;
using ProjectQueries;
using ProjectExports;

namespace ProjectBasicReports
{
    internal class TaskByLabelReport : BaseProjectReport<Task>, IProjectReport
    {
        List<Task> _results;
        /// <summary>
        /// A label-grouping list view, so unlike the due-date report no GroupByProperty or
        /// GroupByType is set.
        /// </summary>
        ReportByLabelListView<Task> _listView;
        ReportSurfaceControl _rsurface;
        List<TaskQueryParameter> _parameters;

        private ReportRenderType _renderType = ReportRenderType.RenderAsTab;

        public TaskByLabelReport()
        {
            _parameters = new List<TaskQueryParameter>();
        }

        #region IProjectReport Members

        public string ReportName
        {
            get { return "Tasks Grouped by Tag"; }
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
            get
            {
                return _renderType;
            }
            set
            {
                _renderType = value;
            }
        }

        /// <summary>
        /// Always returns true. The surface must be a ReportSurfaceControl; the cast gives null
        /// otherwise, and the next line throws.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface)
        {
            _rsurface = surface as ReportSurfaceControl;
            _rsurface.PanelReportData.Controls.Clear();
            _manager = manager;

            IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
            TaskQueryParameter tqp = new TaskQueryParameter();

            // With no current project the parameter carries an empty project list.
            if (manager.CurrentProject != null)
            {
                tqp.Projects.Add(manager.CurrentProject);
            }

            // Exactly one parameter set is kept, which Refresh reruns unchanged.
            _parameters.Clear();
            _parameters.Add(tqp);

            _results = query.Query(_manager, _parameters);

            // Sort by due date.
            _results.Sort(new GenericTaskComparerDue());

            _reportables = new List<IReportable>();

            foreach (var t in _results)
            {
                _reportables.Add(t);
            }

            // Tasks go to the view in due-date order; the view's label grouping is applied by
            // LoadData.
            _listView = new ReportByLabelListView<Task>(_results, this);

            _listView.LoadData();
            _listView.Parent = _rsurface.PanelReportData;
            _rsurface.PanelReportData.Controls.Add(_listView);

            _rsurface.StatusStripControl.Items.Clear();
            // For 8 tasks the status strip shows "Total: 8".
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));

            // an earlier run on this surface added these handlers: drop them before adding them again
            _rsurface.ButtonPrint.Click -= new EventHandler(ButtonPrint_Click);
            // Removing first means a second Report on the same surface leaves one handler per
            // event, not two.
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
        /// The project captured in Report is queried again, even if the current project has changed
        /// since. Always returns true.
        /// </summary>
        public bool Refresh()
        {
            IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
            _results = query.Query(_manager, _parameters);

            // Sort the results by due date.
            _results.Sort(new GenericTaskComparerDue());

            _reportables = new List<IReportable>();

            foreach (var t in _results)
            {
                _reportables.Add(t);
            }

            // Only the data is swapped; the existing view keeps its place on the panel.
            if (_listView != null) _listView.Results = _results;

            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));

            return true;
        }

        /// <summary>
        /// Tags that are not Tasks become null entries in the list handed to BulkChange.
        /// </summary>
        void ButtonChange_Click(object sender, EventArgs e)
        {
            List<Task> resultlist = new List<Task>();

            foreach (ListViewItem item in _listView.SelectedItems)
            {
                resultlist.Add(item.Tag as Task);
            }

            BulkChange(resultlist);
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Print returns false without doing anything, so this click has no visible effect.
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

        /// <summary>
        /// Does nothing when there are no results. Only selected items whose tag is an IReportable
        /// are copied.
        /// </summary>
        private void ButtonClipboard_Click(object sender, EventArgs e)
        {
            if (_results != null && _results.Count > 0)
            {
                List<IReportable> selected = new List<IReportable>();

                foreach (ListViewItem item in _listView.SelectedItems)
                {
                    if (item.Tag is IReportable)
                        selected.Add(item.Tag as IReportable);

                }

                ProjectHelper ph = new ProjectHelper(_manager);

                ph.CopyReportablesToClipboard(selected);

            }
        }

        public bool ExportEnabled
        {
            get
            {
                return true;
            }
        }

        public bool PrintEnabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A null or empty list shows a message box instead of exporting.
        /// </summary>
        public void ExportToCSV(List<IReportable> reportables)
        {
            if (reportables != null && reportables.Count > 0)
            {
                CSVReportExporter exporter = new CSVReportExporter();
                exporter.ReportName = ReportName;
                exporter.ProjectManager = _manager;
                exporter.Export(_manager, null, reportables);
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }
        }

        /// <summary>
        /// Returns true only when at least one result was exported; otherwise it shows a message
        /// and returns false.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            bool success = false;

            // The HtmlReportExporter takes a list of IReportables, if we cannot convert the results
            // to reportables, then we cannot export, so we need to cast them.
            if (_results != null && _results.Count > 0)
            {
                List<IReportable> reportables = new List<IReportable>();

                foreach (Task t in _results)
                {
                    reportables.Add(t);
                }

                HTMLReportExporter exporter = new HTMLReportExporter();
                exporter.ReportName = ReportName;
                exporter.ProjectManager = manager;
                exporter.Property = "tags";
                // Label is qualified because System.Windows.Forms, also imported, has its own
                // Label type, and the bare name would be ambiguous.
                exporter.PropertyType = typeof(ProjectLib.Label);
                exporter.Export(manager, null, reportables);
                success = true;
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }

            return success;
        }

        /// <summary>
        /// Returns false without printing, matching PrintEnabled being false.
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
