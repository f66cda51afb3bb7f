using System;

namespace ProjectManagerUI
{
    /// <summary>
    /// The answer of a version check.
    /// </summary>
    public class UpdateResults
    {
        private ResultType _result;
        private Version _fileVersion;
        private Version _currentVersion;
        private bool _notifyAllTypes;

        /// <summary>
        /// How the running version stands against the released one.
        /// </summary>
        public ResultType Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// The version of the running file.
        /// </summary>
        public Version FileVersion
        {
            get { return _fileVersion; }
            set { _fileVersion = value; }
        }

        /// <summary>
        /// The released version the update server reports.
        /// </summary>
        public Version CurrentVersion
        {
            get { return _currentVersion; }
            set { _currentVersion = value; }
        }

        /// <summary>
        /// True when asked from the menu: every result is shown, not only a newer release.
        /// </summary>
        public bool NotifyAllTypes
        {
            get { return _notifyAllTypes; }
            set { _notifyAllTypes = value; }
        }
    }
}
