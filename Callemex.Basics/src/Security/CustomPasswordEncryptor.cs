namespace Callemex.Security
{
    using System.Security.Cryptography;
    using System.Text;
    using Callemex.Properties;
    using Callemex.Security.Cryptography;

    /// <summary>
    /// <see cref="CustomPasswordEncryptor"/> <see langword="class"/> encapsulates the password encryption. 
    /// It uses the triple data encryption standard.
    /// </summary>
    public static class CustomPasswordEncryptor
    {
        /// <summary>
        /// Decoded from Base64 and used as the TripleDES key, so it must decode to 16 or 24 bytes.
        /// </summary>
        private static string DefaultSalt => "PlaceholderSaltValue0w==";

        /// <summary>
        /// Encrypt plain-text password using DES encryption algorithm and <see cref="DefaultSalt"/>.
        /// </summary>
        /// <param name="password">Plain-text password to encrypt.</param>
        /// <returns>Encrypted password.</returns>
        public static string EncryptPassword(string password)
        {
            // Salt and IV are fixed, so the same password always yields the same string and
            // results can be compared directly.
            return CustomPasswordEncryptor.CreateReversiblePasswordHash(password, DefaultSalt);
        }

        /// <summary>
        /// Encrypt plain-text password using the provided salt and the DES algorithm.
        /// </summary>
        /// <param name="passwordString">Plain-text password to encrypt.</param>
        /// <param name="salt">Salt to use for encryption.</param>
        /// <param name="isReversible">
        ///   True if the encryption should be reversible using DES algorithm; 
        ///   irreversible encryption is not supported.
        /// </param>
        /// <returns>
        /// Encrypted password.
        /// </returns>
        public static string EncryptPassword(string passwordString, string salt, bool isReversible)
        {
            if (isReversible)
            {
                return CreateReversiblePasswordHash(passwordString, salt);
            }

            throw new System.NotSupportedException(ResourcesCallemexBasics.SecurityIrreversibleEncryptionNotSupported);
        }

        internal static string CreateReversiblePasswordHash(string passwordString, string salt)
        {
            var dec = new Encryptor();
            // The salt is the encryption key itself; it is not combined with the password. Invalid
            // Base64 throws FormatException.
            byte[] saltArr = System.Convert.FromBase64CharArray(salt.ToCharArray(), 0, salt.Length);
            // Encoding.ASCII maps non-ASCII characters to '?', so passwords differing only in such
            // characters encrypt alike. A null password throws.
            byte[] passByteArr = Encoding.ASCII.GetBytes(passwordString);
            // Base64 of the ciphertext: 8 bytes become 12 characters and 16 bytes become 24.
            return System.Convert.ToBase64String(dec.Encrypt(passByteArr, saltArr));
        }
    }
}
