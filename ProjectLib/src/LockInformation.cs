using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net;

namespace ProjectLib 
{
    /// <summary>
    /// LockInformation is a serializable object stored in a file
    /// that contains information about who has a lock on the file,
    /// when, etc.  This is used to store a concurrent lock on the
    /// file.
    /// </summary>

    [ Serializable ]
    public class LockInformation 
    {
        public Guid LockToken;
        public String IPAddress;
        public String MachineName;
        public DateTime LockTime;
        public String LockFile;
    }
}
