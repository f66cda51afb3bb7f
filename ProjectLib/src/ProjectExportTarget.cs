/*
 * Saves a non-null Project array through a FileProjectStore aimed at FileName, then unlocks the
 * store.
 */
using TSSubscriber;
using CyteBex;

namespace ProjectLib
{
    public class ProjectExportTarget:IExportTarget
    {
        private string _fileName;
        public string FileName
        {
            set { _fileName = value; }
            get { return _fileName; }
        }
        #region IExportTarget Members
        public object ReceiveExport(object export)
        {
            if (export != null)
            {
                // An argument that is not a Project array throws InvalidCastException to the caller.
                Project[] projects = (Project[])export;
                ProjectManager manager = new ProjectManager(projects);
                FileProjectStore store = new FileProjectStore();
                store.Source = _fileName;
                store.SaveProject(manager);
                // Skipped when SaveProject throws, which reaches the caller: no unlock call then.
                store.Unlock(null, true);
            }
            // Null input comes back as null.
            return export;
        }
        #endregion
    }
}
