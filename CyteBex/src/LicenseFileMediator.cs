using System.Xml.Serialization;
using System.Xml.Serialization.Advanced;

namespace CyteBex
{
    /// <summary>
    /// Base Mediator class for the license file system
    /// </summary>
    public class LicenseFileMediator
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public LicenseFileMediator()
        {

        }
    }
}
