/*
 * Builds an HTML report of estimated task time and cost for the current project, grouped by
 * milestone, and shows it in a WebBrowser docked in the report surface's data panel. Report stores
 * the manager, replaces any earlier browser, renders the page from getReportHTML and hooks the
 * surface's print and export-HTML events to Print and Export. Export rebuilds the same HTML from
 * the stored manager, not from its argument, and writes it through a FileExportTarget. Report must
 * run before Print or Export, since they use the browser and manager it sets.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using ProjectLib;
using ProjectControls;
using TSSubscriber;

namespace ProjectBasicReports
{
    class ProjectEstimatedTaskCostReport : BaseProjectReport<Task>, IProjectReport
    {
        /// <summary>
        /// Created anew by each Report call; Print prints whatever page it holds.
        /// </summary>
        WebBrowser _browser;
        /// <summary>
        /// Set from Report's surface argument; its print and export events are routed back to this
        /// report.
        /// </summary>
        ReportSurfaceControl _rsurface;
        public ProjectEstimatedTaskCostReport()
        {
        }

        #region IProjectReport Members

        public string ReportName
        { get { return "Project Estimated Cost"; } }
        public string ReportGroup
        { get { return "Project Cost Reports"; } }
        public bool Licensed
        { get { return true; } }

        /// <summary>
        /// Tab rendering by default; the host may change it through the setter.
        /// </summary>
        ReportRenderType _renderType = ReportRenderType.RenderAsTab;
        public ReportRenderType RenderType
        {
            get { return _renderType; }
            set { _renderType = value; }
        }

        /// <summary>
        /// Walks the milestones in the order given by GenericMilestoneComparerDue and writes each
        /// as a header row plus a nested table of its tasks in GenericTaskComparerRating order,
        /// ending in a subtotal row. Each subtotal is added into the grand total row at the end.
        /// With no current project it returns a page with an empty body.
        /// </summary>
        private StringBuilder getReportHTML()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html>");
            sb.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");

            Project p = _manager.CurrentProject;
            if (null == p)
            {   // no project selected: an empty page
                sb.AppendLine("</body>");
                sb.AppendLine("</html>");
                return sb;
            }
            // Running totals across all milestones that are shown.
            TimeSpan grand_ts = new TimeSpan();
            decimal grand_cost = 0;

            sb.AppendLine("<table border='1px' width='100%'>");
            // Argument {1} is the report name and {0} the project name, so the title reads
            // "Project Estimated Cost Report, " followed by the project name.
            sb.AppendLine(string.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>{1} Report, {0}</td></tr>", p.ProjectName, this.ReportName));
            sb.AppendLine(string.Format("<tr style=\"background-color: #B0C4DE;font-size:14pt\"><td colspan=3>Project Budget: {0}</td></tr>", p.Cost.ToString("N")));
            List<Milestone> milestones = p.GetMilestoneList(new GenericMilestoneComparerDue());
            foreach (Milestone m in milestones)
            {
                // Archived milestones are left out entirely, so their tasks count toward neither
                // subtotals nor the grand total.
                if (m.Archived)
                    continue;

                sb.AppendLine("<tr style=\"background-color: #7799BB\">");
                sb.AppendLine("<td colspan=3>");
                sb.AppendLine(string.Format("Milestone: {0}", m.Name));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("<tr><td colspan=3>");
                sb.AppendLine("<table cellpadding=0 cellspacing=0 border=0 width='100%'>");

                sb.AppendLine("<tr style=\"background-color: #D3D3D3;font-size: 10pt\">");
                sb.AppendLine("<td width='70%'>");
                sb.AppendLine("Task");
                sb.AppendLine("</td>");
                sb.AppendLine("<td width='15%'>");
                sb.AppendLine("Time");
                sb.AppendLine("</td>");
                sb.AppendLine("<td>");
                sb.AppendLine("Cost");
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                
                // Per-milestone totals, reset for each milestone.
                TimeSpan ts = new TimeSpan();
                decimal subtot = 0;
                List<Task> tasks = m.GetTaskList(new GenericTaskComparerRating());
                foreach (Task t in tasks)
                {
                    ts += t.GetEstimatedTime();
                    // This value drives the subtotal and the grey styling; the cost cell below
                    // fetches the cost again for display.
                    decimal cost = _manager.GetTaskEstimatedCost(t);
                    subtot += cost;

                    sb.AppendLine("<tr>");
                    // Tasks with zero estimated cost are shown in grey in all three cells.
                    if (cost == 0)
                        sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                    else
                        sb.AppendLine("<td style=\"font-size:9pt\">");
                    sb.AppendLine(string.Format("{0}", t.TaskName));
                    sb.AppendLine("</td>");
                    if (cost == 0)
                        sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                    else
                        sb.AppendLine("<td style=\"font-size:9pt\">");
                    sb.AppendLine(string.Format("{0}", t.GetEstimatedTimeString()));
                    sb.AppendLine("</td>");
                    if (cost == 0)
                        sb.AppendLine("<td style=\"color: #a9a9a9;font-size:9pt\">");
                    else
                        sb.AppendLine("<td style=\"font-size:9pt\">");
                    sb.AppendLine(string.Format("{0}", _manager.GetTaskEstimatedCost(t).ToString("N")));
                    sb.AppendLine("</td>");
                    sb.AppendLine("</tr>");
                }
                sb.AppendLine("<tr style=\"background-color: #D3D3D3;font-size:10pt\">");
                sb.AppendLine("<td>");
                sb.AppendLine("Subtotal");
                sb.AppendLine("</td>");
                sb.AppendLine("<td>");
                // Days, hours, minutes and seconds, joined with colons and not zero-padded: 1 day,
                // 3 hours and 5 minutes prints as "1:3:5:0". Hours stay below 24 because whole
                // days go into the first field.
                sb.AppendLine(string.Format("{0}:{1}:{2}:{3}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds));
                sb.AppendLine("</td>");
                sb.AppendLine("<td>");
                sb.AppendLine(string.Format("{0}", subtot.ToString("N")));
                sb.AppendLine("</td>");
                sb.AppendLine("</tr>");
                sb.AppendLine("</table>");
                sb.AppendLine("</td></tr>");

                grand_cost += subtot;
                grand_ts += ts;
            }

            // The grand total row sits in the outer table, with column widths matching the inner
            // task tables.
            sb.AppendLine("<tr style=\"background-color: #FFFF66;font-size:12pt\">");

            sb.AppendLine("<td width='70%'>");
            sb.AppendLine("Grand Total");
            sb.AppendLine("</td>");
            sb.AppendLine("<td width='15%'>");
            sb.AppendLine(string.Format("{0}:{1}:{2}:{3}", grand_ts.Days, grand_ts.Hours, grand_ts.Minutes, grand_ts.Seconds));
            sb.AppendLine("</td>");
            sb.AppendLine("<td>");
            sb.AppendLine(string.Format("{0}", grand_cost.ToString("N")));
            sb.AppendLine("</td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("</table>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");

            return sb;
        }

        /// <summary>
        /// The surface must be a ReportSurfaceControl; otherwise the as cast yields null and the
        /// next line throws a NullReferenceException. Returns true when it completes.
        /// </summary>
        public bool Report(ProjectManager manager, UserControl surface)
        {
            _rsurface = surface as ReportSurfaceControl;
            // Clears the panel so that only the new browser fills it.
            _rsurface.PanelReportData.Controls.Clear();

            _manager = manager;
            // Frees the browser from an earlier run before replacing it.
            if (null != _browser)
                _browser.Dispose();
            _browser = new WebBrowser();
            _browser.Parent = _rsurface.PanelReportData;
            _rsurface.PanelReportData.Controls.Add(_browser);
            _browser.Dock = DockStyle.Fill;

            // Setting DocumentText makes the browser load the generated HTML.
            _browser.DocumentText = getReportHTML().ToString();

            _browser.Visible = true;
            _rsurface.StatusStripControl.Items.Clear();
            // an earlier run on this surface added these handlers: drop them before adding them again
            _rsurface.ButtonPrint.Click -= new EventHandler(ButtonPrint_Click);
            _rsurface.ButtonPrint.Click += new EventHandler(ButtonPrint_Click);
            _rsurface.ExportHTML -= new EventHandler(_rsurface_ExportHTML);
            _rsurface.ExportHTML += new EventHandler(_rsurface_ExportHTML);
            _rsurface.ButtonClipboard.Visible = false;
            _rsurface.ButtonChange.Visible = false;
            _rsurface.Seperator2.Visible = false;
            _rsurface.Seperator3.Visible = false;
            _rsurface.ExportToCSVButton.Visible = false;
            // Gives the surface a reference back to this report.
            _rsurface.Report = this;
            return true;
        }
        /// <summary>
        /// Always throws; NeedsRefresh reports false.
        /// </summary>
        public bool Refresh()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool ExportEnabled { get { return true; } }
        /// <summary>
        /// The dialog opens in the executable's directory and restores the previous directory
        /// afterwards. The HTML is built before the dialog is shown, so a cancel discards it.
        /// Returns true in every case, including a cancel.
        /// </summary>
        public bool Export(ProjectManager manager)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            FileInfo fi = new FileInfo(Application.ExecutablePath);
            string curdir = fi.DirectoryName;
            dlg.Title = "Export Report Results";
            dlg.AddExtension = true;
            dlg.DefaultExt = "*.html";
            dlg.Filter = "HTML|*.html";
            dlg.FileName = "";
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = curdir;

            StringBuilder sb = getReportHTML();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileExportTarget fdat = new FileExportTarget();
                fdat.FileName = dlg.FileName;
                if( null != fdat )
                    fdat.ReceiveExport(sb.ToString());

                // Process.Start with a file name opens it in the program associated with .html
                // files.
                if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Process.Start(fdat.FileName);
            }
            return true;
        }

        public bool PrintEnabled
        { get { return true; } }
        public bool Print(ProjectManager manager)
        {
            // Uses the browser made by Report; before any Report call _browser is null.
            _browser.Print();
            return true;
        }

        public bool NeedsRefresh
        { 
            get { return false; } 
        }

        #endregion
        #region event Handlers
        /// <summary>
        /// Forwards the surface's print button to Print, using the manager stored by Report.
        /// </summary>
        void ButtonPrint_Click(object sender, EventArgs e)
        {
            this.Print(_manager);
        }
        /// <summary>
        /// Forwards the surface's export-HTML event to Export, using the manager stored by Report.
        /// </summary>
        void _rsurface_ExportHTML(object sender, EventArgs e)
        {
            this.Export(_manager);
        }
        #endregion

        #region Subscription Management
        /// <summary>
        /// Explicit interface members that forward to the base class's Subscribe and Unsubscribe.
        /// </summary>
        void IProjectReport.Subscribe(ISubscriber s)
        {
            base.Subscribe(s);
        }
        void IProjectReport.Unsubscribe(ISubscriber s)
        {
            base.Unsubscribe(s);
        }
        #endregion
    }
}
