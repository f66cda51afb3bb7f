/*
 * Shows a report under a toolbar. Setting Report hides Export and Print when the report disallows
 * them. The constructor translates the toolbar text for the current UI culture from dictionary.xml
 * beside the executable. Export menu clicks pass to the host as ExportHTML or ExportCSV, and the
 * host does the exporting.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ProjectLib;


namespace ProjectControls
{
    public partial class ReportSurfaceControl : UserControl
    {
        private IProjectReport _report;
        public IProjectReport Report  
        {
            get { return _report; }
            // This only ever hides buttons. Setting a report that allows export after one that did
            // not leaves Export hidden. A null report changes nothing.
            set 
            {
                _report = value;
                if (null != _report)
                {
                    if (!_report.ExportEnabled)
                        ButtonExport.Visible = false;
                    if (!_report.PrintEnabled)
                        ButtonPrint.Visible = false;
                }
                if (!ButtonExport.Visible && !ButtonPrint.Visible)
                    Seperator1.Visible = false;

            }
        }

        private EventHandler evtExportCSV;
        public event EventHandler ExportCSV
        {
            add { evtExportCSV += value; }
            remove { evtExportCSV -= value; }
        }
        private EventHandler evtExportHTML;
        public event EventHandler ExportHTML
        {
            add { evtExportHTML += value; }
            remove { evtExportHTML -= value; }
        }

        public ReportSurfaceControl()
        {
            InitializeComponent();
            // Culture name and dictionary path are set on the shared localizer before loading the
            // dictionary.
            MiroZa.Localizer.Instance.Name = Thread.CurrentThread.CurrentUICulture.Name;
            FileInfo fileinfo = new FileInfo(Application.ExecutablePath);
            string dictPath = fileinfo.DirectoryName + "\\dictionary.xml";
            MiroZa.Localizer.Instance.Filename = dictPath;
            MiroZa.Localizer.Instance.LoadDictionary(dictPath);
            // This runs after InitializeComponent so the toolbar items exist to be translated.
            MiroZa.Localizer.Instance.TranslateControls(this);

            ExportToCSVButton.Click += new EventHandler(exportToCSVToolStripMenuItem_Click);
            ExportToHTMLButton.Click += new EventHandler(exportToHTMLToolStripMenuItem_Click);

        }

        void exportToHTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (null != evtExportHTML)
                evtExportHTML(this, new EventArgs());
        }

        void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (null != evtExportCSV)
                evtExportCSV(this, new EventArgs());
        }
        /// <summary>
        /// Needs Report to be set first, because a null report throws here. The report is refreshed
        /// only when it reports NeedsRefresh.
        /// </summary>
        public void RefreshReport()
        {
            if (_report.NeedsRefresh)
                _report.Refresh();
        }
    }
}
