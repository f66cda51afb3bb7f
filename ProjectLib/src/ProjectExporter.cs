/*
 * Exports the manager's current project, either from code or through a save dialog. The
 * parameterless Export needs ProjectManager to be set first. It asks the user for a .pmd or .dat
 * path, wraps that path in a ProjectExportTarget stored as Target, and then calls the
 * three-argument Export. That method puts the current project into a one-element array and passes
 * the array to the target.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ProjectLib
{
    public class ProjectExporter : IProjectExporter
    {
        #region Member Declarations
        ProjectManager _manager;
        IExportTarget _target;
        #endregion  // Member Declarations

        #region IProjectExporter Members

        public string Name
        {
            get { return "Project"; }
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
        /// Wraps the current project in a one-element array, which is what the target receives. The
        /// target is not called when it is null or there is no current project, but the array is
        /// still returned, even when it holds null. The data argument is ignored.
        /// </summary>
        public object Export(ProjectManager manager, IExportTarget target, object data)
        {
            // A null manager throws a NullReferenceException here, because this method has no null
            // check.
            Project[] p =  { manager.CurrentProject };
            
            if (null != target && null != p[0])
                target.ReceiveExport(p);

            return p;
        }

        /// <summary>
        /// Returns the exporter itself, not the exported array. Cancelling the dialog returns
        /// without exporting.
        /// </summary>
        public object Export()
        {
            if (null == _manager)
            {
                throw new Exception("Must assign ProjectManager instance to exporter.");
            }

            SaveFileDialog sd = new SaveFileDialog();
            // The dialog opens in the folder of the running executable.
            System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
            string sPath = fi.DirectoryName;
            sd.Title = "Export Project File";
            sd.AddExtension = true;
            sd.DefaultExt = "*.pmd";
            sd.Filter = "Project Manager|*.pmd;*.dat";
            sd.FileName = "";
            sd.RestoreDirectory = true;
            sd.InitialDirectory = sPath;

            if (sd.ShowDialog() == DialogResult.OK)
            {
                this.ProjectManager = _manager;
                // On each confirmed export a new target replaces Target, so any target assigned
                // earlier is discarded.
                ProjectExportTarget pet = new ProjectExportTarget();
                pet.FileName = sd.FileName;
                this.Target = pet;
                Export(_manager, _target, null);
            }

            return this;
        }
        #endregion // IProjectExporter Members
    }
}
