/*
 * Builds an RSS 2.0 document from the current project's milestones and their tasks, and can save
 * it to a file the user picks. The three-argument Export builds the XML string, passes it to the
 * target if one is given, and returns it. The parameterless Export needs ProjectManager to be set.
 * It asks for an .xml path, sets a FileExportTarget as Target, calls the three-argument form, and
 * then offers to open the file. Each non-archived milestone becomes one item, whose description
 * holds a task list as escaped HTML.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Security;

using System.Windows.Forms;

namespace ProjectLib
{
    public class RSSProjectExporter : IProjectExporter
    {
        #region Member Declarations
        ProjectManager _manager;
        IExportTarget _target;
        #endregion

        #region IProjectExporter Members

        public string Name
        {
            get { return "RSS 2.0"; }
        }

        public bool Licensed
        {
            get { return true; }
        }

        public bool Displayed
        {
            get { return true; }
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

        /// <summary>
        /// Returns an empty string when manager is null, and the target is not called in that case.
        /// With a manager but no current project, the target still receives an empty string. The
        /// data argument is ignored.
        /// </summary>
        public object Export(ProjectManager manager, IExportTarget target, object data)
        {
            StringBuilder sb = new StringBuilder();

            if (null != manager)
            {
                Project cProject = manager.CurrentProject;
                if (null != cProject)
                {
                    // The given comparer sets the order of the milestones, and so the order of the
                    // items in the feed.
                    ArrayList milestones = cProject.GetMilestoneArray(new MilestoneComparerDue());
                    sb.AppendLine("<?xml version=\"1.0\"?>");
                    sb.AppendLine("<rss version=\"2.0\">");
                    sb.AppendLine("<channel>");
                    // Project text passes through SecurityElement.Escape so that characters such
                    // as & or < cannot break the XML; for example, R&D becomes R&amp;D.
                    sb.AppendFormat("<title>{0}</title>\n", SecurityElement.Escape(cProject.ProjectName));
                    sb.AppendFormat("<description>{0}</description>\n", SecurityElement.Escape(cProject.ProjectMission));
                    sb.AppendFormat("<link>{0}</link>\n", "http://www.projectfeed.example");

                    foreach (Milestone milestone in milestones)
                    {
                        if (milestone.Archived)
                            continue;  // Do not process archived items.

                        sb.AppendLine("<item>");
                        sb.AppendFormat("<title>{0}</title>\n", SecurityElement.Escape(milestone.ToString()));
                        sb.AppendLine("<description>");
                        // The description carries HTML as entity-encoded text, so an XML parser
                        // reads &lt;h1&gt; as the text <h1> and does not treat it as a child
                        // element.
                        sb.AppendLine("&lt;h1&gt;Tasks&lt;/h1&gt;");
                        sb.AppendLine("&lt;ul&gt;");
                        // Every task of an included milestone is listed, in the order the given
                        // comparer sets; archiving filters only milestones.
                        ArrayList tasks = milestone.GetTaskArray(new TaskComparerRating());
                        foreach (Task task in tasks)
                        {
                            // The due date uses the current culture's short date format, and
                            // Completed is written with its own ToString.
                            sb.AppendFormat("&lt;li&gt;{0} - Due on: {1} - Completed: {2}&lt;/li&gt;\n",
                                SecurityElement.Escape(task.TaskName), task.Due.ToShortDateString(), task.Completed.ToString());
                            sb.AppendFormat("&lt;p&gt;Notes: {0}&lt;/p&gt;\n", SecurityElement.Escape(task.Notes));
                        }

                        sb.AppendLine("&lt;/ul&gt;");
                        sb.AppendLine("</description>");
                        // The guid joins the milestone Id with the current UTC file time, so the
                        // same milestone gets a different guid on each export.
                        sb.AppendFormat("<guid>http://www.projectfeed.example/milestoneItem{0}-{1}</guid>\n",
                            milestone.Id.ToString(), DateTime.Now.ToFileTimeUtc().ToString());
                        sb.AppendLine("</item>");
                    }

                    sb.AppendLine("</channel>");
                    sb.AppendLine("</rss>");
                }

                // The target is called only inside the manager check.
                if (null != target)
                    target.ReceiveExport(sb.ToString());
            }

            return sb.ToString();
        }

        public object Export()
        {
            // Unlike the three-argument form, which returns an empty string, this method throws
            // when no manager is assigned.
            if (null == _manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            SaveFileDialog sd = new SaveFileDialog();
            // The dialog opens in the folder of the running executable.
            System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
            string sPath = fi.DirectoryName;
            sd.Title = "Export RSS 2.0";
            sd.AddExtension = true;
            sd.DefaultExt = "*.xml";
            sd.Filter = "RSS 2.0|*.xml";
            sd.FileName = "";
            sd.RestoreDirectory = true;
            sd.InitialDirectory = sPath;

            if (sd.ShowDialog() == DialogResult.OK)
            {
                FileExportTarget fet = new FileExportTarget();
                fet.FileName = sd.FileName;

                this.ProjectManager = _manager;
                // The file target replaces any earlier Target before the export, and the
                // three-argument Export then reads the stored fields.
                this.Target = fet;

                Export(_manager, _target, null);

                // If the user answers Yes, the saved file is started as a process so that it opens
                // outside the application.
                if (MessageBox.Show("Do you want to see the exported data?", "Show Report", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ProcessStartInfo psi = new ProcessStartInfo(fet.FileName);
                    Process.Start(psi);
                }

            }

            // Returns the exporter itself, whether or not the dialog was confirmed.
            return this;
        }
        #endregion
    }
}
