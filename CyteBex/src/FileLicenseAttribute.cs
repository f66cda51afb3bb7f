using System;
using System.ComponentModel;

namespace CyteBex
{
    public enum TimeRuleType
    {
        Minutes,Days,Years
    }

    public enum Verifier
    {
        AND, OR
    }

    /// <summary>
    /// Attribute to instruct the FileLicenseProvider
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class FileLicenseAttribute : Attribute
    {
        private string _licenseLocation = String.Empty;
        private string _keyLocation = String.Empty;
        private Type _mediatorType = null;
        private Type _keyType = null;

        /// <summary>
        /// Key Mediator type
        /// </summary>
        public Type KeyMediatorType
        {
            get { return _keyType; }
            set { _keyType = value; }
        }

        /// <summary>
        /// Mediator type
        /// </summary>
        public Type LicenseMediatorType
        {
            get { return _mediatorType; }
            set { _mediatorType = value; }
        }

        /// <summary>
        /// License location
        /// </summary>
        public string LicenseLocation
        {
            get { return _licenseLocation; }
            set { _licenseLocation = value; }
        }

        /// <summary>
        /// Key Location
        /// </summary>
        public string KeyLocation
        {
            get { return _keyLocation; }
            set { _keyLocation = value; }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="licloation">The location of the license file</param>
        /// <param name="Timelimiter">The time limiter</param>
        public FileLicenseAttribute(string licloation, TimeRuleType Timelimiter)
        {
            _licenseLocation = licloation;
            _keyLocation = null;
        }
    }
}
