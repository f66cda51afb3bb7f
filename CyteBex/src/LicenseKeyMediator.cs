namespace CyteBex
{
    /// <summary>Mediator for different key medium.</summary>
    public class LicenseKeyMediator
    {
        /// <summary>Method for creating new keys.</summary>
        /// <returns>New key container.</returns>
        public virtual TSKeyContainer CreateKey()
        {
            return new TSKeyContainer();
        }

    }
}
