namespace Callemex.Security.Cryptography
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using Callemex;
    using Callemex.Properties;

    /// <summary>
    /// For root TripleDES.
    /// </summary>
    internal class Encryptor : BaseCryptor
    {
        /// <summary>
        /// Transformer member.
        /// </summary>
        private EncryptTransformer _transformer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Encryptor"/> class.
        /// </summary>
        public Encryptor()
        {
            this._transformer = new EncryptTransformer();
        }

        /// <summary>
        /// Gets the Key used for encryption.
        /// </summary>
        public byte[] Key { get; private set; }

        /// <summary>
        /// Create the encrypted array of bites.
        /// </summary>
        /// <param name="bytesData">Data to encrypt.</param>
        /// <param name="bytesKey">The security key for encryption.</param>
        /// <returns>Encrypted data.</returns>
        internal byte[] Encrypt(byte[] bytesData, byte[] bytesKey)
        {
            if (bytesData.IsNull())
            {
                throw new ArgumentNullException("bytesData");
            }

            if (bytesKey.IsNull())
            {
                throw new ArgumentNullException("bytesKey");
            }

            // 16 bytes selects two-key and 24 bytes three-key TripleDES. Checking here gives the
            // resource message instead of a provider error.
            if (bytesKey.Length != 16 && bytesKey.Length != 24)
            {
                // Keys must be 16 or 24 byte array.
                throw new CryptographicException(ResourcesCallemexBasics.Error_InvalidEncryptionKeyLength);
            }

            byte[] result = null;
            MemoryStream memory = new MemoryStream();

            try
            {
                // Must be set before GetCryptoServiceProvider, which throws when the IV is null.
                this._transformer.IV = BaseCryptor.IV;
                ICryptoTransform crypto = this._transformer.GetCryptoServiceProvider(bytesKey);
                CryptoStream crytoStream = new CryptoStream(memory, crypto, CryptoStreamMode.Write);
                BaseCryptor.WriteEncryptedDataToStream(crytoStream, bytesData, 0, bytesData.Length);
                // Updated only after a successful write. A failed call leaves the value from any
                // earlier call.
                this.Key = this._transformer.Key;
                // Padding rounds the output up to the next multiple of 8 bytes: 5 input bytes give
                // 8, and 8 give 16.
                result = memory.ToArray();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                memory.Dispose();
            }

            return result;
        }
    }
}
