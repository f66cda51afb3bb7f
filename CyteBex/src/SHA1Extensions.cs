using System.Security.Cryptography;
using System.Text;

namespace CyteBex
{
    /// <summary>
    /// SHA1 of a key string
    /// </summary>
    internal static class SHA1Extensions
    {
        /// <summary>
        /// Returns the SHA1 of the string as hex
        /// </summary>
        /// <param name="text">The key string</param>
        /// <returns>hex SHA1</returns>
        public static string CreateSHA1(this string text)
        {
            SHA1 sha = new SHA1CryptoServiceProvider();
            return new SecurityCheck().HashToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
