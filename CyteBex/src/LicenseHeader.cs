using System;
using System.Xml.Serialization;

using System.Security.Cryptography;
using System.Reflection;

namespace CyteBex
{
    /// <summary>
    /// Special LimceseCOllection item that holds the SHA1 key
    /// </summary>
    public sealed partial class LicenseHeader
    {
        bool _bound = false;
        string _sha1 = String.Empty;
        string _assembly = String.Empty;
        LimiterTypes _timeLimiter = LimiterTypes.Days;

        double _limiterAge = 7;
        DateTime _licenseCreated = DateTime.UtcNow;
        DateTime _licenseExpires = DateTime.UtcNow.AddDays(7);

        /// <summary>
        /// License Expiration datetime
        /// </summary>
        public DateTime LicenseExpires
        {
            get { return _licenseExpires; }
            set { _licenseExpires = value; }
        }

        /// <summary>
        /// Limiter properety
        /// </summary>
        public int TimeLimiterType
        {
            get
            {
                return (int)_timeLimiter;
            }
            set
            {
                _timeLimiter = (LimiterTypes)value;
            }
        }

        /// <summary>
        /// License create datetime
        /// </summary>
        public DateTime LicenseCreated
        {
            get { return _licenseCreated; }
            set { _licenseCreated = value; }
        }

        /// <summary>
        /// Limiter age
        /// </summary>
        public  double LimiterAge
        {
            get { return _limiterAge; }
            set { _limiterAge = value; }
        }

        /// <summary>
        /// Limiter days
        /// </summary>
        public int LimiterDays
        {
            get { return (int)_limiterAge; }
            set { _limiterAge = (double)value; }
        }

        /// <summary>
        /// Bound property
        /// </summary>
        public bool Bound
        {
            get
            {
                return _bound;
            }
            set
            {
                _bound = value;
            }
        }

        /// <summary>
        /// SHA1 Property
        /// </summary>
        public string SHA1
        {
            get
            {
                return _sha1;
            }
            set
            {
                _sha1 = value.ToUpper();
            }
        }

        /// <summary>
        /// Assembly property
        /// </summary>
        public string Assembly
        {
            get
            {
                return _assembly;
            }
            set
            {
                _assembly = value;
            }
        }

        /// <summary>
        /// Ctor that creates and binds to the limceseCOllection
        /// </summary>
        /// <param name="sha1">The SHA1</param>
        /// <param name="asm">The asaaembly key</param>
        public LicenseHeader(string sha1,string asm) : this()
        {
            SHA1 = sha1;
            _assembly=asm;

            _licenseCreated = DateTime.UtcNow;
            _licenseExpires = _licenseCreated.AddDays(7);

            _limiterAge = 7;
            _timeLimiter = LimiterTypes.Days;
            _bound = false;
        }

        /// <summary>
        /// Ctor that creates and binds to the limceseCOllection
        /// </summary>
        /// <param name="sha1">The SHA1</param>
        /// <param name="asm">The asaaembly key</param>
        /// <param name="exp">Expiration</param>
        public LicenseHeader(string sha1, string asm, DateTime exp) : this()
        {
            SHA1 = sha1;
            _assembly = asm;

            _licenseCreated = DateTime.UtcNow;
            _licenseExpires = exp;

        }

        /// <summary>
        /// Verify the information is in the rule and it has not expired
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            return (DateTime.UtcNow > LicenseCreated && DateTime.UtcNow <=LicenseExpires);
        }

        /// <summary>
        /// ASCII SHA1
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if(Verify())
                return SHA1;
            
            return SHA1 + "|expired: " + LicenseExpires.ToLocalTime().ToString();
        }
    }
}
