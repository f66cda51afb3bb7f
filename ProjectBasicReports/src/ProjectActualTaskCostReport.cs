/*
 * Builds an HTML cost report for the manager's current project and shows it in a WebBrowser placed
 * on a report surface. Report stores the manager, replaces any earlier browser, loads the output
 * of getReportHTML into it and wires the surface's print and export events back to Print and
 * Export. getReportHTML walks the project's non-archived milestones in due order and, inside each
 * one, its tasks in rating order, writing one row per task, a subtotal row per milestone and a
 * final grand total row. Print uses the browser that Report created, so Report must run first;
 * Export rebuilds the HTML on its own and writes it to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


using ProjectLib;
using ProjectControls;

namespace ProjectBasicReports
{
    /// <summary>
    /// Report the projects actual cost based on task time summaries
    /// rather than estimates.
    /// </summary>
    internal class ProjectActualTaskCostReport : BaseProjectReport<Task>, IProjectReport
    {
        /// <summary>
        /// Created anew by each Report call and used by Print, so Print needs an earlier Report
        /// call on this instance.
        /// </summary>
        private WebBrowser _browser;
        private ProjectControls.ReportSurfaceControl _rsurface;
        /// <summary>
        /// Starts as RenderAsTab; the host can change it through RenderType.
        /// </summary>
        private ReportRenderType _renderType = ReportRenderType.RenderAsTab;

 
        public ProjectActualTaskCostReport() : 
            base() 
        {

        }

        #region IProjectReport Members

        public string ReportName
        {
            get { return "Project Actual Cost"; }
        }

        public string ReportGroup
        {
            get { return "Project Cost Reports"; }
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
        /// Returns a complete HTML document in a StringBuilder; with no current project it holds
        /// only the html and body open and close tags.
        /// </summary>
        private StringBuilder getReportHTML()
        {
            StringBuilder b = new StringBuilder();
            b.AppendLine("<html>");
            b.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");
            Project p = _manager.CurrentProject;
            if (null == p)
            {   // no project selected: an empty page
                b.AppendLine("</body>");
                b.AppendLine("</html>");
                return b;
            }
            // Sum of every shown milestone's subtime, added at the end of each milestone block.
            TimeSpan time = new System.TimeSpan();
            // The grand total starts from the project's calculated cost, and each milestone
            // subtotal is added to it later in the loop.
            decimal total = _manager.GetProjectCalculatedCost(p);

            b.AppendLine("<table border='1px' width='100%'>");

            b.AppendLine(String.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>{1} Report, {0}</td></tr>",
                p.ProjectName, ReportName));

            // The "N" format adds group separators and two decimals in the current culture, e.g.
            // 1234.5 becomes "1,234.50" under en-US.
            b.AppendLine(String.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>Project Cost: {0}</td></tr>",
                _manager.GetProjectCalculatedCost(p).ToString("N")));

            // Archived milestones are skipped just below, so they add no rows and nothing to the
            // grand totals.
            List<Milestone> ml = p.GetMilestoneList(new GenericMilestoneComparerDue());

            foreach (Milestone m in ml)
            {
                if (!m.Archived)
                {
                    b.AppendLine("<tr style=\"background-color: #7799BB\">");
                    b.AppendLine("<td colspan=3>");
                    b.AppendLine(String.Format("Milestone: {0}", m.Name));
                    b.AppendLine("</td>");
                    b.AppendLine("</tr>");
                    b.AppendLine("<tr><td colspan=3>");
                    b.AppendLine("<table cellpadding=0 cellspacing=0 border=0 width='100%'>");
                    b.AppendLine("<tr style=\"background-color: #D3D3D3;font-size: 10pt\">");
                    b.AppendLine("<td width='70%'>");
                    b.AppendLine("Task");
                    b.AppendLine("</td>");
                    b.AppendLine("<td width='15%'>");
                    b.AppendLine("Time");
                    b.AppendLine("</td>");
                    b.AppendLine("<td>");
                    b.AppendLine("Cost");
                    b.AppendLine("</td>");
                    b.AppendLine("</tr>");
                    TimeSpan subtime = new System.TimeSpan();
                    decimal subtotal = 0;
                    // Tasks within a milestone are listed in the order set by the rating comparer.
                    List<Task> tl = m.GetTaskList(new GenericTaskComparerRating());
                    foreach (Task t in tl)
                    {
                        // The clock duration is added for every task, including tasks whose row
                        // shows the estimated time instead.
                        subtime += t.GetClockDuration();
                        decimal cost = 0;
                        // When a task overrides its calculated cost, the estimated cost is used
                        // for both the subtotal and the cost cell.
                        if (t.OverrideCalculatedCost)
                            cost = _manager.GetTaskEstimatedCost(t);
                        else
                            cost = _manager.GetTaskCalculatedCost(t);
                        subtotal += cost;
                        b.AppendLine("<tr>");
                        // A zero-cost task is shown in grey (#a9a9a9) in all three of its cells,
                        // since each cell repeats this test.
                        if (cost == 0)
                            b.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            b.AppendLine("<td style=\"font-size:9pt\">");
                        b.AppendLine(String.Format("{0}", t.TaskName));
                        b.AppendLine("</td>");
                        if (cost == 0)
                            b.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            b.AppendLine("<td style=\"font-size:9pt\">");
                        // The time cell follows the same override choice as the cost, showing
                        // estimated time rather than tracked clock time.
                        if (t.OverrideCalculatedCost)
                            b.AppendLine(String.Format("{0}", t.GetEstimatedTimeString()));
                        else
                            b.AppendLine(String.Format("{0}", t.GetClockDurationString()));
                        b.AppendLine("</td>");
                        if (cost == 0)
                            b.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                        else
                            b.AppendLine("<td style=\"font-size:9pt\">");
                        if (t.OverrideCalculatedCost)
                            b.AppendLine(String.Format("{0}", _manager.GetTaskEstimatedCost(t).ToString("N")));
                        else
                            b.AppendLine(String.Format("{0}", _manager.GetTaskCalculatedCost(t).ToString("N")));
                        b.AppendLine("</td>");
                        b.AppendLine("</tr>");
                    }

                    b.AppendLine("<tr style=\"background-color: #D3D3D3;font-size:10pt\">");
                    b.AppendLine("<td>");
                    b.AppendLine("Subtotal");
                    b.AppendLine("</td>");
                    b.AppendLine("<td>");
                    // Written as days:hours:minutes:seconds without padding, e.g. 1 day, 2 hours,
                    // 5 minutes and 3 seconds gives "1:2:5:3".
                    b.AppendLine(String.Format("{0}:{1}:{2}:{3}", subtime.Days, subtime.Hours, subtime.Minutes, subtime.Seconds));
                    b.AppendLine("</td>");
                    b.AppendLine("<td>");
                    b.AppendLine(String.Format("{0}", subtotal.ToString("N")));
                    b.AppendLine("</td>");
                    b.AppendLine("</tr>");
                    b.AppendLine("</table>");
                    b.AppendLine("</td></tr>");
                    // The milestone's cost and time are added to the grand totals only after its
                    // table has been closed.
                    total += subtotal;
                    time += subtime;
                }
            }

            b.AppendLine("<tr style=\"background-color: #FFFF66;font-size:12pt\">");
            b.AppendLine("<td width='70%'>");
            b.AppendLine("Grand Total");
            b.AppendLine("</td>");
            b.AppendLine("<td width='15%'>");
            // Same unpadded days:hours:minutes:seconds layout as the subtotal rows, summed over
            // all shown milestones.
            b.AppendLine(String.Format("{0}:{1}:{2}:{3}", time.Days, time.Hours, time.Minutes, time.Seconds));
            b.AppendLine("</td>");
            b.AppendLine("<td>");
            b.AppendLine(String.Format("{0}", total.ToString("N")));
            b.AppendLine("</td>");
            b.AppendLine("</tr>");
            b.AppendLine("</table>");
            b.AppendLine("</body>");
            b.AppendLine("</html>");

            return b;
        }

        /// <summary>
        /// The surface must be a ReportSurfaceControl: the cast result is used right away without a
        /// check.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface)
        {
            _rsurface = surface as ReportSurfaceControl;

            _rsurface.PanelReportData.Controls.Clear();

            _manager = manager;

            // A browser from an earlier run is disposed before a new one takes its place in the
            // cleared panel.
            if (null != _browser)
                _browser.Dispose();
            _browser = new WebBrowser();
            _browser.Parent = _rsurface.PanelReportData;

            _rsurface.PanelReportData.Controls.Add(_browser);

            _browser.Dock = DockStyle.Fill;

            // Setting DocumentText makes the browser load the generated HTML string.
            _browser.DocumentText = getReportHTML().ToString();

            _browser.Visible = true;

            _rsurface.StatusStripControl.Items.Clear();

            // an earlier run on this surface added these handlers: drop them before adding them again
            _rsurface.ButtonPrint.Click -= new EventHandler(ButtonPrint_Click);
            _rsurface.ButtonPrint.Click += new EventHandler(ButtonPrint_Click);
            _rsurface.ExportHTML -= new EventHandler(_rsurface_ExportHTML);
            _rsurface.ExportHTML += new EventHandler(_rsurface_ExportHTML);
            
            // Clipboard, change and CSV export are not offered by this report, so their buttons
            // and separators are hidden.
            _rsurface.ButtonClipboard.Visible = false;
            _rsurface.ButtonChange.Visible = false;
            _rsurface.Seperator2.Visible = false;
            _rsurface.Seperator3.Visible = false;
            _rsurface.ExportToCSVButton.Visible = false;

            // Gives the surface a reference back to this report.
            _rsurface.Report = this;

            return true;
        }

        public bool Refresh()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool ExportEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Builds the HTML before showing the save dialog, so it is generated even if the user
        /// cancels; the dialog starts in the folder of the running executable.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            System.IO.FileInfo f = new System.IO.FileInfo(Application.ExecutablePath);
            string path = f.DirectoryName;
            dlg.Title = "Export Report Results";
            dlg.AddExtension = true;
            dlg.DefaultExt = "*.html";
            dlg.Filter = "HTML|*.html";
            dlg.FileName = "";
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = path;
            StringBuilder s = getReportHTML();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ProjectLib.FileExportTarget t = new ProjectLib.FileExportTarget();
                t.FileName = dlg.FileName;
                // The file is written through FileExportTarget.ReceiveExport using the chosen file
                // name.
                if (null != t)
                    t.ReceiveExport(s.ToString());

                if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Process.Start on a file path opens the file with the program the system
                    // associates with its extension.
                    System.Diagnostics.Process.Start(t.FileName);
                }
            }
            return true;
        }

        public bool PrintEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// Prints whatever the browser from the last Report call is showing.
        /// </summary>
        public bool Print(ProjectManager manager)
        {
            _browser.Print();
            return true;
        }
 
        /// <summary>
        /// This report never asks the host to refresh it.
        /// </summary>
        public bool NeedsRefresh
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Routes the surface's print button to Print, using the manager stored by Report.
        /// </summary>
        void ButtonPrint_Click(object sender, EventArgs e)
        {
            Print(_manager);
        }

        /// <summary>
        /// Routes the surface's ExportHTML event to Export with the manager stored by Report.
        /// </summary>
        void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            Export(_manager);
        }

    }
}
