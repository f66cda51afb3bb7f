using System;

namespace ProjectLib
{
    [Serializable]
    public class User : ProjectObject
    {
        public User()
        {
        }

        #region -------------------------- Properties

        /// <summary>
        /// Last Name of this User
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; this.touch(); }
        }
        private string _lastName;

        /// <summary>
        /// First Name of this User
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; this.touch(); }
        }
        private string _firstName;

        /// <summary>
        /// Email associated with this User
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; this.touch(); }
        }
        private string _email;

        /// <summary>
        /// True if this is the default user
        /// </summary>
        public bool DefaultUser
        {
            get { return _defaultUser; }
            set { _defaultUser = value; this.touch(); }
        }
        private bool _defaultUser;

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string of the users firstname followed by his last name</returns>
        override public string ToString()
        {
            string s = _firstName + " " + _lastName;
            if (_defaultUser)
                s += " (D)";

            return s;
        }

        #endregion
    }
}
