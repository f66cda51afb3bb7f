using System.Xml.Serialization;

namespace CyteBex
{
    /// <summary>
    /// Interface to be implemented by the customer or provider
    /// </summary>
    public partial interface ILicenseRule
    {
        /// <summary>
        /// Write ASCCI valu to input.
        /// </summary>
        /// <returns></returns>
        string ToString();
    }
}
