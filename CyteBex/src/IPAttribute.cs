/*
 * Carries an IP address, user and process limits and an expiry in hours as fixed values on a
 * class; several can be applied to one class.
 */
using System;

namespace CyteBex
{
    /// <summary>
    /// Attribute class to hold IP Address, Max Users and Max Processes Routines
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IPAttribute : Attribute
    {
        /// <summary>
        /// These defaults are always replaced, since the only constructor assigns every field.
        /// </summary>
        string _ipaddress = "0.0.0.0";
        int _maxusers = 0;
        int _maxprocesses = 0;
        int _expirehours = 0;

        public string Address
        {
             get
            {
                return _ipaddress;
            }
        }

        public int MaxUsers
        {
            get
            {
                return _maxusers;
            }
        }

        public int MaxProcesses
        {
            get
            {
                return _maxprocesses;
            }
        }


        public int ExpireHours
        {
            get
            {
                return _expirehours;
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public IPAttribute(string ipaddress,int maxusers,int maxprocesses,int expirehours)
        {
            // Values are stored as given, with no check on the address format or on negative
            // counts.
            _ipaddress = ipaddress;
            _maxusers = maxusers;
            _maxprocesses = maxprocesses;
            _expirehours = expirehours;
        }
    }
}
