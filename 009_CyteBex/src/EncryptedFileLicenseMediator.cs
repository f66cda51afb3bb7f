using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Serialization.Advanced;
using System.Security.Cryptography;


namespace CyteBex
{
    public sealed partial class EncryptedFileLicenseMediator : LicenseFileMediator, ILicenseMediator
    {
    }
}
