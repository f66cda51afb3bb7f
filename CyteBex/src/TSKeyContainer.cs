using System;
using System.Security.Cryptography;

namespace CyteBex
{
    /// <summary>
    /// Holds the Rijndael key and IV that a key file keeps for the license file
    /// </summary>
    [Serializable]
    public sealed class TSKeyContainer
    {
        private byte[] _key;
        private byte[] _iv;

        /// <summary>
        /// Ctor: creates a new random key and IV
        /// </summary>
        public TSKeyContainer()
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.GenerateKey();
            rijndael.GenerateIV();
            _key = rijndael.Key;
            _iv = rijndael.IV;
        }

        /// <summary>
        /// The Rijndael key
        /// </summary>
        /// <returns>key bytes</returns>
        public byte[] GetKey()
        {
            return _key;
        }

        /// <summary>
        /// The Rijndael IV
        /// </summary>
        /// <returns>IV bytes</returns>
        public byte[] GetIV()
        {
            return _iv;
        }
    }
}
