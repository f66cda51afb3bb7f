using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;
using System.IO;

namespace ProjectLib 
{
    /// <summary>
    /// FileProjectStore implements IProjectStore and provides Project Manager
    /// the ability to store and retrieve its saved data to and from files.
    /// </summary>
    public class FileProjectStore : BaseProjectStore, IProjectStore
    {
        private bool _readOnly;
        private String _filename = "projects.pmd";
        private LockInformation _info = null;

        public FileProjectStore() {}

        #region IProjectStore Members

        /// <summary>
        /// Get or set the data source for this store.  In this
        /// case, it's the file where our data is saved
        /// </summary>
        public Object Source
        {
            get { return this._filename; }
            set
            {
                this._filename = (String)value;

                // If the file exists, we want to know if it's
                // read only or not, so we can set the readonly 
                // property.  This allows the user to read the
                // file but not save it.
                if (System.IO.File.Exists(_filename))
                {
                    System.IO.FileInfo info = new System.IO.FileInfo(_filename);
                    this._readOnly = info.IsReadOnly;
                }
                else
                    
                    _readOnly = false;
            }
        }

        /// <summary>
        /// Sets or gets the readonly property
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// The Lock Information for this connection.
        /// </summary>
        public LockInformation LockInfo
        {
            get { return this.LockInfoByFile(_filename + ".lck"); }
        }

        /// <summary>
        /// Returns lock information from a lock file.  Null returned if no file
        /// </summary>
        /// <param name="filename">Lock file to get information from</param>
        /// <returns>Lock file object, or null</returns>
        public LockInformation LockInfoByFile(String filename)
        {
            LockInformation info = null;

            if (System.IO.File.Exists(filename))
            {
                
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new ProjectBinder();
                BinaryReader binReader;

                System.IO.FileInfo file = new System.IO.FileInfo(filename);

                if (file.IsReadOnly)
                {
                    binReader = new BinaryReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
                }
                else
                {
                    binReader = new BinaryReader(new FileStream(filename, FileMode.Open));
                }

                try
                {
                    info = (LockInformation)formatter.Deserialize(binReader.BaseStream);
                }
                catch { }
                finally
                {
                    binReader.Close();
                }
            }

            return info;
        }

        /// <summary>
        /// Returns true if this store is locked
        /// </summary>
        public bool Locked
        {
            get
            {
                bool locked = false;

                if (System.IO.File.Exists(_filename + ".lck"))
                {
                    locked = true;
                }

                return locked;
            }
        }

        /// <summary>
        /// Returns true if this store has the locked
        /// </summary>
        public bool HasLock()
        {
            return this.HasLock(this._info);
        }

        /// <summary>
        /// Returns true if this store has the lock
        /// </summary>
        public bool HasLock(LockInformation lockInfo)
        {
            bool hasLock = false;

            if (lockInfo == null)
                return false;

            if (System.IO.File.Exists(lockInfo.LockFile))
            {
                LockInformation info = this.LockInfoByFile(lockInfo.LockFile);

                if (null != info && lockInfo.LockToken.Equals(info.LockToken))
                    hasLock = true;
            }

            return hasLock;
        }

        private LockInformation lockFile()
        {
            LockInformation info = new LockInformation();

            info.LockToken = System.Guid.NewGuid();

            String host = Dns.GetHostName();
            info.MachineName = host;

            IPAddress[] addr = Dns.GetHostAddresses("");
            if (addr.Length > 0)
                info.IPAddress = addr[0].ToString();

            info.LockTime = System.DateTime.Now;

            info.LockFile = this._filename + ".lck";

            IFormatter formatter = new BinaryFormatter();
            FileStream stream = System.IO.File.Open(this._filename + ".lck", FileMode.Create, FileAccess.Write);

            try
            {
                formatter.Serialize(stream, info);
            }
            finally
            {
                stream.Close();
            }

            return info;
        }

        /// <summary>
        /// Creates a Lock on a store.
        /// This method assumes the ProjectManager has the OK to its Source property.
        /// </summary>
        /// <returns>Lock information if the lock was acquired, otherwise null</returns>
        public LockInformation Lock()
        {
            LockInformation li = null;
            if (!Locked)
            {
                li = lockFile();
            }

            return li;
        }

        /// <summary>
        /// Un-locks the project manager, optionally by force.  DANGEROUS!
        /// Removes the lock file.
        /// </summary>
        /// <returns>True on success</returns>
        public bool Unlock(bool force)
        {
            return this.Unlock(this._info, force);
        }

        /// <summary>
        /// Removes the lock file.
        /// </summary>
        /// <returns>True on success</returns>
        public bool Unlock(LockInformation lockInfo, bool force)
        {
            bool unlocked = false;
            if (Locked)
            {
                if (HasLock(lockInfo) || force)
                {
                    // without lock information, it is this store's own lock file that is removed
                    String lockFile = null != lockInfo ? lockInfo.LockFile : _filename + ".lck";
                    if (System.IO.File.Exists(lockFile))
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(lockFile);
                        if (!info.IsReadOnly)
                            System.IO.File.Delete(lockFile);
                        else
                            throw new Exception("Lock file is read-only.  Cannot unlock.  Change read-only property on .lck file.");
                    }
                    unlocked = true;
                }
            }
            return unlocked;
        }

        /// <summary>
        /// Serialize the projects to a file
        /// </summary>
        /// <param name="manager">The ProjectManager instance to serialize</param>
        public ProjectManager SaveProject(ProjectManager manager)
        {
            try
            {
                if (Locked)
                {
                    if(!HasLock (_info)) {
                        throw new Exception ("Do not have lock on file.");
                    }
                }

                if (manager != null && (!Locked || (Locked && HasLock(_info))))
                {
                    // Clean the record in the ProjectManager
                    Clean(manager);

                    IFormatter formatter = new BinaryFormatter();

                    // Project manager file read only
                    if (System.IO.File.Exists(_filename))
                    {
                        System.IO.FileInfo projectInfo = new System.IO.FileInfo(_filename);
                        if (projectInfo.IsReadOnly)
                        {
                            throw new Exception("Project Manager data file is Read-Only.");
                        }
                    }

                    // We're OK, save it
                    FileStream stream = System.IO.File.Open(_filename, System.IO.FileMode.Create, FileAccess.Write);

                    try
                    {
                        formatter.Serialize(stream, manager);
                    }
                    finally
                    {
                        stream.Close();
                    }
                }
                return manager;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Restorres a ProjectManager instance from the file
        /// </summary>
        public ProjectManager LoadProject()
        {
            ProjectManager data = null;

            try
            {
                if (System.IO.File.Exists(_filename))
                {

                    IFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new ProjectBinder();
                    BinaryReader binReader;

                    System.IO.FileInfo projectInfo = new System.IO.FileInfo(_filename);

                    if (projectInfo.IsReadOnly)
                    {
                        binReader = new BinaryReader(new FileStream(_filename, FileMode.Open, FileAccess.Read));
                    }
                    else
                    {
                        binReader = new BinaryReader(new FileStream(_filename, FileMode.Open));
                    }

                    try
                    {
                        data = (ProjectManager)formatter.Deserialize(binReader.BaseStream);
                    }
                    finally
                    {
                        binReader.Close();
                    }

                    if (!Locked)
                    {
                        _info = this.Lock();
                    }

                }
                else
                {
                    // Warn that the file doesn't exist
                    MessageBox.Show(
                        "The file does not exist.  Please try another.");
                }
            }
            catch
            {
                // Warn this user that the file wasn't loaded successfully
                MessageBox.Show(
                    "There was a problem loading the file.  Check your file or network path and try again.");

                // Set the readonly prop to false, if there's a problem loading
                this._readOnly = false;
            }

            return data;
        }

        /// <summary>
        /// Whether or not the project manager file has been updated, locally.
        /// </summary>
        /// <returns></returns>
        public bool Updated()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Lets the formatter make only the model's own types and the lists, comparers and values
        /// that hold them, so a file that names any other type is not loaded.
        /// </summary>
        private class ProjectBinder : SerializationBinder
        {
            private static readonly String[] _systemTypes = { "System.Guid", "System.Collections.Generic.List`1",
                "System.Collections.Generic.SortedList`2", "System.Collections.Generic.SortedList`2+KeyList",
                "System.Collections.Generic.SortedList`2+ValueList", "System.Collections.Generic.GenericComparer`1",
                "System.Collections.Generic.ObjectComparer`1" };

            public override Type BindToType(String assemblyName, String typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (!Allowed(type))
                    throw new SerializationException("A project file cannot hold " + typeName);
                return type;
            }

            private static bool Allowed(Type type)
            {
                if (null == type)
                    return false;
                if (type.IsArray)
                    return Allowed(type.GetElementType());
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!Allowed(argument))
                        return false;
                }
                if (type.IsGenericType)
                    type = type.GetGenericTypeDefinition();
                if (type.Assembly == typeof(ProjectBinder).Assembly || type.IsPrimitive || type == typeof(String)
                    || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan))
                    return true;
                return (type.Assembly == typeof(Object).Assembly || type.Assembly == typeof(Uri).Assembly)
                    && Array.IndexOf(_systemTypes, type.FullName) >= 0;
            }
        }
    }
}
