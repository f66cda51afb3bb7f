/*
 * Writes a list of reportable items to a CSV file chosen by the user. The caller passes the list
 * as the data argument of the three-argument Export. The header row comes from the titles in the
 * first item's report data, and each item then adds one row of quoted values. The text goes to a
 * new FileExportTarget, which replaces any assigned Target, and the user may then open the file.
 * The parameterless Export does nothing and returns null, and Displayed is false.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ProjectLib;

using System.Diagnostics;
using System.Windows.Forms;

namespace ProjectExports
{
    public class CSVReportExporter: IProjectExporter
    {
        ProjectManager _manager;
        IExportTarget _target;
        string _reportName;
        List<IReportable> _list;
        string _property;
        Type _type;

        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }
        public string Name
        {
            get
            {
                return "CSV Report Exporter";
            }
        }

        public bool Licensed
        {
            get { return true; }
        }

        public bool Displayed
        {
            get { return false; }
        }

        public ProjectManager ProjectManager
        {
            get
            {
                return _manager;
            }
            set
            {
                _manager = value;
            }
        }

        public IExportTarget Target
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
            }
        }

        public string Property
        {
            set { _property = value; }
        }

        public Type PropertyType
        {
            set { _type = value; }
        }

        #region IProjectExporter Members

        /// <summary>
        /// The manager must be non-null and data must be a List&lt;IReportable&gt;; any other
        /// value, including null, throws. Every call that does not throw returns the exporter
        /// itself, whatever the user chooses in the dialog.
        /// </summary>
        public object Export(ProjectManager manager, IExportTarget target, object data)
        {
            _manager = manager;

            if (_manager == null)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            if (data is List<IReportable>)
            {
                _list = data as List<IReportable>;
            }
            else
            {
                throw new Exception("Expects List of IReportable types.");
            }

            SaveFileDialog sd = new SaveFileDialog();
            // The dialog opens in the folder of the running executable.
            System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
            string sPath = fi.DirectoryName;
            sd.Title = "Export Report Results";
            sd.AddExtension = true;
            sd.DefaultExt = "*.csv";
            sd.Filter = "CSV|*.csv";
            sd.FileName = "";
            sd.RestoreDirectory = true;
            sd.InitialDirectory = sPath;

            if (sd.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                
                // An empty list writes nothing and shows no prompt, even after the user has picked
                // a file.
                if (_list.Count > 0)
                {
                    // Column titles come only from the first item, so every item is expected to
                    // report the same titles in the same order.
                    IReportable reportable = _list[0];
                    List<ReportData> reportData = reportable.ReportData();
                    foreach (ReportData rdata in reportData)
                    {
                        // No comma is written after the last column.
                        if (rdata == reportData[reportData.Count - 1])
                            sb.AppendFormat("{0}", rdata.Title);
                        else
                            sb.AppendFormat("{0},", rdata.Title);
                    }

                    // Each row ends with a bare line feed, not a carriage return plus line feed.
                    sb.AppendFormat("\n");

                    foreach (IReportable r in _list)
                    {
                        reportData = r.ReportData();
                        foreach (ReportData rdata in reportData)
                        {
                            // Every value is quoted and any embedded quote is doubled, so the
                            // value say "hi" becomes "say ""hi""". Null data becomes an empty
                            // quoted field.
                            string field = (rdata.Data ?? "").Replace("\"", "\"\"");
                            if (rdata == reportData[reportData.Count - 1])
                                sb.AppendFormat("\"{0}\"", field);
                            else
                                sb.AppendFormat("\"{0}\",", field);
                        }

                        sb.AppendFormat("\n");
                    }

                    // The file target is created only after the text is complete, and it replaces
                    // any Target set earlier.
                    FileExportTarget fet = new FileExportTarget();
                    fet.FileName = sd.FileName;
                    _target = fet;

                    if (null != _target)
                        _target.ReceiveExport(sb.ToString());

                    // If the user answers Yes, the saved file is started as a process so that it
                    // opens outside the application.
                    if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ProcessStartInfo psi = new ProcessStartInfo(fet.FileName);
                        Process.Start(psi);
                    }
                }
            }

            return this;
        }

        /// <summary>
        /// Does no export, because this exporter needs the list passed as the data argument.
        /// </summary>
        public object Export()
        {
            return null;
        }

        #endregion
    }
}
