namespace Callemex.Security.Cryptography
{
    using System.Security.Cryptography;

    /// <summary>
    /// Class that does the encrypting.
    /// </summary>
    internal class EncryptTransformer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EncryptTransformer"/> class.
        /// </summary>
        internal EncryptTransformer()
        {
        }

        /// <summary>
        ///  Gets or Sets the encryption initialization vector.
        /// </summary>
        internal byte[] IV { get; set; }

        /// <summary>
        /// Gets or sets the key used for encryption.
        /// </summary>
        internal byte[] Key { get; private set; }

        /// <summary>
        /// Loads the provider object.
        /// <param name="bytesKey">The security key.</param>
        /// </summary>
        /// <returns>Triple Des provider.</returns>
        internal ICryptoTransform GetCryptoServiceProvider(byte[] bytesKey)
        {
            return this.GetTripleDesProvider(bytesKey);
        }

        /// <summary>
        /// Loads the Triple Des provider.
        /// </summary>
        /// <param name="bytesKey">The security key.</param>
        /// <returns>Triple Des provider.</returns>
        internal ICryptoTransform GetTripleDesProvider(byte[] bytesKey)
        {
            ICryptoTransform result = null;

            // Null key or IV raises CryptographicException rather than ArgumentNullException.
            if (bytesKey == null || this.IV == null)
            {
                throw new CryptographicException("The Key and IV cannot be null.");
            }

            using (TripleDES tripleDes = new TripleDESCryptoServiceProvider())
            {
                tripleDes.Mode = CipherMode.CBC;
                // Assigning Key lets the provider reject a bad length or weak key before an
                // encryptor exists.
                tripleDes.Key = bytesKey;
                // Copied back from the provider so Encryptor can expose the key actually applied.
                this.Key = tripleDes.Key;
                // CreateEncryptor below takes the Key and IV set here. The transform is used after
                // the provider is disposed.
                tripleDes.IV = this.IV;

                // Invoke transform.
                result = tripleDes.CreateEncryptor();
            }

            return result;
        }
    }
}
