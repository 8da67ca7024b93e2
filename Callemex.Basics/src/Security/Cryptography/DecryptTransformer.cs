namespace Callemex.Security.Cryptography
{
    using System.Security.Cryptography;

    /// <summary>
    ///  Class that does the decrypting.
    /// </summary>
    internal class DecryptTransformer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DecryptTransformer"/> class.
        /// </summary>
        internal DecryptTransformer()
        {
        }

        /// <summary>
        /// Gets or sets the encryption initialization vector.
        /// </summary>
        internal byte[] IV { get; set; }

        /// <summary>
        /// Loads the provider object.
        /// <param name="bytesKey">The security key.</param>
        /// </summary>
        /// <returns>Triple Des provider.</returns>
        internal ICryptoTransform GetCryptoServiceProvider(byte[] bytesKey)
        {
            ICryptoTransform result = null;

            // IV must be assigned before this call. The returned transform is used after the
            // provider is disposed by the using block.
            using (TripleDES tripleDes = new TripleDESCryptoServiceProvider())
            {
                // Must match the CBC mode in EncryptTransformer, or the output will not decrypt.
                tripleDes.Mode = CipherMode.CBC;
                result = tripleDes.CreateDecryptor(bytesKey, this.IV);
            }

            return result;
        }
    }
}
