/*
 * Builds a filtered task list report. Report shows an options dialog and turns the chosen filters
 * into one TaskQueryParameter of string options. It then runs TaskByProjectQuery, sorts the tasks
 * and shows them in a grouped list view on the report surface. The parameters, results, list view
 * and surface are kept in fields, so Refresh can rerun the same query later and the surface's
 * button and export handlers act on the current results. Report must run before Refresh or any
 * handler, since those use the surface and manager it stores.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MiroZa;
using TSSubscriber;

using ProjectBasicReports.Properties;
using ProjectLib;
using ProjectQueries;
using ProjectControls;
using ProjectExports;

namespace ProjectBasicReports
{
    internal class AdvancedTaskListReport : BaseProjectReport<Task>, IProjectReport
    {
        /// <summary>
        /// Tasks from the last query in sorted order. The base class's _reportables holds the same
        /// tasks as IReportable for CSV export.
        /// </summary>
        private List<Task> _results;
        private ReportByGroupListView<Task> _listView;
        /// <summary>
        /// Holds exactly one parameter set after a confirmed dialog, kept so Refresh repeats the
        /// last filters. It stays empty until the dialog is first confirmed.
        /// </summary>
        private List<TaskQueryParameter> _parameters;
        private ReportSurfaceControl _rsurface;

        /// <summary>
        /// Starts as RenderAsTab; the setter lets the caller change it.
        /// </summary>
        private ReportRenderType _renderType = ReportRenderType.RenderAsTab;

        public AdvancedTaskListReport()
        {
            _parameters = new List<TaskQueryParameter>();
        }

        #region IProjectReport Members

        public string ReportName
        {
            get { return "Task List Report"; }
        }

        public string ReportGroup
        {
            get { return "Advanced Reports"; }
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
        /// Returns true only when the user confirms the dialog with OK. On any other result no
        /// query runs, results and list view keep their earlier values, and false is returned. The
        /// surface must be a ReportSurfaceControl: the cast yields null otherwise, and the next
        /// line throws.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface)
        {
            bool success = false;
            // default task report options form
            TaskReportOptionsForm taskReportOptionsForm = new TaskReportOptionsForm();
            taskReportOptionsForm.Manager = manager;

            _rsurface = surface as ReportSurfaceControl;
            _rsurface.PanelReportData.Controls.Clear();
            _manager = manager;

            taskReportOptionsForm.ComboBoxGroupBy.SelectedIndex = 0; // default to group by project
            // check to see if the "OK" button was clicked
            if (taskReportOptionsForm.ShowDialog() == DialogResult.OK)
            {

                // if so lets go do the query and build the report
                TaskQueryParameter tqp = new TaskQueryParameter();

                // With no current project nothing is added, and the query receives an empty
                // project list.
                if (manager.CurrentProject != null)
                {
                    tqp.Projects.Add(manager.CurrentProject);
                }

                tqp.Labels = taskReportOptionsForm.GetSelectedLabels();

                //Completed
                if (taskReportOptionsForm.ComboBoxCompleted.SelectedIndex != 0)
                {
                    // Index 0 adds no "completed" option at all. Index 1 sends "true", and any
                    // other index sends "false".
                    if (taskReportOptionsForm.ComboBoxCompleted.SelectedIndex == 1)
                        tqp.Options.Add("completed", "true");
                    else
                        tqp.Options.Add("completed", "false");
                }

                // Task Name
                if (taskReportOptionsForm.UseNameFilter.Checked)
                {
                    tqp.Options.Add("taskname", taskReportOptionsForm.NameProperty.Text);
                }
                // Key
                if (taskReportOptionsForm.UseKeyFilter.Checked)
                {
                    tqp.Options.Add("key", taskReportOptionsForm.KeyProperty.Text);
                }

                // Due date
                if (taskReportOptionsForm.UseDateFilter.Checked)
                {
                    // Dates are sent as short-date strings in the current culture, so the exact
                    // text follows the machine's regional settings and only the date part
                    // survives.
                    tqp.Options.Add("due_begin", taskReportOptionsForm.DueDateBegin.Value.ToShortDateString());
                    tqp.Options.Add("due_end", taskReportOptionsForm.DueDateEnd.Value.ToShortDateString());
                }

                // Completed date
                if (taskReportOptionsForm.UseCompletionDateFilter.Checked)
                {
                    // Taking .Date first gives the same string the due filter produces, since
                    // ToShortDateString drops the time either way.
                    DateTime begin = taskReportOptionsForm.CompletedDateBegin.Value.Date;
                    DateTime end = taskReportOptionsForm.CompletedDateEnd.Value.Date;
                    tqp.Options.Add("completed_begin", begin.ToShortDateString());
                    tqp.Options.Add("completed_end", end.ToShortDateString());
                }

                // Creation date
                if (taskReportOptionsForm.UseCreationDateFilter.Checked)
                {
                    DateTime begin = taskReportOptionsForm.CreatedDateBegin.Value.Date;
                    DateTime end = taskReportOptionsForm.CreatedDateEnd.Value.Date;
                    tqp.Options.Add("created_begin", begin.ToShortDateString());
                    tqp.Options.Add("created_end", end.ToShortDateString());
                }

                // Task Rating
                if (taskReportOptionsForm.UseRatingFilter.Checked)
                {
                    // Both bounds are turned into whole numbers and sent as decimal text, high
                    // bound first.
                    tqp.Options.Add("rating_high", Convert.ToInt32(taskReportOptionsForm.RatingFilterHigh.Value).ToString());
                    tqp.Options.Add("rating_low", Convert.ToInt32(taskReportOptionsForm.RatingFilterLow.Value).ToString());
                }

                // Clearing before adding keeps exactly one parameter set, so Refresh reruns only
                // the latest filters and not an accumulation from earlier runs.
                _parameters.Clear();
                _parameters.Add(tqp);

                IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
                _results = query.Query(_manager, _parameters);

                // Sort by due date.
                _results.Sort(new GenericTaskComparerDue());

                // A new list replaces the old one, so CSV export matches the tasks now shown.
                _reportables = new List<IReportable>();

                foreach (var t in _results)
                {
                    _reportables.Add(t);
                }

                // Create the ReportByGroupListView with the resultant value.
                _listView = new ReportByGroupListView<Task>(_results,this);

                // Set the group by property and type.
                switch (taskReportOptionsForm.ComboBoxGroupBy.SelectedIndex)
                {
                    // Index 0, or any index past 4, matches no case and leaves the list view's own
                    // grouping settings untouched. For example, index 2 groups by the DateTime
                    // property "Due".
                    case 1:
                        _listView.GroupByProperty = "Completed";
                        _listView.GroupByType = typeof(bool);
                        break;
                    case 2:
                        _listView.GroupByProperty = "Due";
                        _listView.GroupByType = typeof(DateTime);
                        break;
                    case 3:
                        _listView.GroupByProperty = "CompletedOn";
                        _listView.GroupByType = typeof(DateTime);
                        break;
                    case 4:
                        _listView.GroupByProperty = "Rating";
                        _listView.GroupByType = typeof(int);
                        break;
                }

                // Show the report to the user.
                _listView.LoadData();
                _listView.Parent = _rsurface.PanelReportData;
                _rsurface.PanelReportData.Controls.Add(_listView);

                _rsurface.StatusStripControl.Items.Clear();
                // For 12 matching tasks the status strip holds the single item "Total: 12". The
                // Clear beforehand stops totals piling up across runs.
                _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));

                // an earlier run on this surface added these handlers: drop them before adding them again
                _rsurface.ButtonPrint.Click -= new EventHandler(ButtonPrint_Click);
                // Removing a handler that was never added is a no-op, so the first run is
                // unaffected. The removal only matches handlers added by this same report object,
                // because delegates to instance methods compare by their target.
                _rsurface.ButtonPrint.Click += new EventHandler(ButtonPrint_Click);
                _rsurface.ButtonChange.Click -= new EventHandler(ButtonChange_Click);
                _rsurface.ButtonChange.Click += new EventHandler(ButtonChange_Click);
                _rsurface.ButtonClipboard.Click -= new EventHandler(ButtonClipboard_Click);
                _rsurface.ButtonClipboard.Click += new EventHandler(ButtonClipboard_Click);
                _rsurface.ExportHTML -= new EventHandler(_rsurface_ExportHTML);
                _rsurface.ExportHTML += new EventHandler(_rsurface_ExportHTML);
                _rsurface.ExportCSV -= new EventHandler(_rsurface_ExportCSV);
                _rsurface.ExportCSV += new EventHandler(_rsurface_ExportCSV);

                success = true;
            }
            // The options form is disposed whether or not OK was clicked, after every value needed
            // has been read from it.
            taskReportOptionsForm.Dispose();

            return success;
        }

        /// <summary>
        /// Reruns the stored parameters and rebuilds results, reportables, the list view's data and
        /// the total, without reopening the dialog. It needs Report to have run first, since it
        /// uses the stored manager and surface. Always returns true.
        /// </summary>
        public bool Refresh()
        {
            IProjectQuery<Task, TaskQueryParameter> query = new TaskByProjectQuery();
            _results = query.Query(_manager, _parameters);
            _results.Sort(new GenericTaskComparerDue());
            _reportables = new List<IReportable>();

            foreach (var t in _results)
            {
                _reportables.Add(t);
            }

            // The new list goes to the existing list view; the grouping chosen in Report stays as
            // it was.
            if (_listView != null) _listView.Results = _results;

            _rsurface.StatusStripControl.Items.Clear();
            _rsurface.StatusStripControl.Items.Add(string.Format("Total: {0}", _results.Count));

            return true;
        }

        /// <summary>
        /// A tag that is not a Task becomes a null entry rather than being skipped, unlike the type
        /// check in the clipboard handler.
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
            // Print returns false without doing anything, so this click has no visible effect in
            // this report.
            Print(_manager);
        }

        private void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

        private void _rsurface_ExportCSV(object sender, EventArgs e)
        {
            // Uses the list last built by Report or Refresh.
            ExportToCSV(_reportables);
        }

        private void ButtonClipboard_Click(object sender, EventArgs e)
        {
            // With no results the click does nothing and shows no message. With results but no
            // selection, an empty list is still passed on.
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
        /// <summary>
        /// Serves the surface's CSV export event. A null or empty list shows a message box instead
        /// of exporting.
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
        /// Returns true only when there was at least one result to export. No Property is set on
        /// the exporter here, unlike the two grouped reports.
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
                exporter.Export(manager, null, reportables);
                success = true;
            }
            else
            {
                MessageBox.Show("There are no results for this report.");
            }

            return success;
        }

        public bool PrintEnabled
        {
            get
            {
                return false;
            }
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
