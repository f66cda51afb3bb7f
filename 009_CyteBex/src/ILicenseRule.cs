using System.Xml.Serialization;

namespace CyteBex
{
    /// <summary>
    /// Interface to be implemented by the customer or provider
    /// </summary>
    public interface ILicenseRule
    {
        // we want methids to verfy and another to get the key from 

        /// <summary>
        /// verfication metho
        /// </summary>
        /// <returns></returns>
        bool Verify();
    
        /// <summary>
        /// Write ASCCI valu to input.
        /// </summary>
        /// <returns></returns>
        string ToString();
    }


    public interface ILicenseRuleView
    {
        /// <summary>
        /// Property that will bind the underlyijg rule
        /// </summary>
        ILicenseRule Rule { get; set; }

        /// <summary>
        ///Asks the Viewer to add a new rule: Will return null if   cancelled
        /// </summary>
        /// <returns>null or value</returns>
        ILicenseRule AddRule();

        /// <summary>
        /// Method used to edit the rule, will return the rule from the form
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        ILicenseRule EditRule(ILicenseRule rule);
    }
}
