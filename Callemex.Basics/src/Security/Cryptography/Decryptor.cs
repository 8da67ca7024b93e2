namespace Callemex.Security.Cryptography
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using Callemex;

    /// <summary>
    /// For root TripleDES.
    /// </summary>
    internal class Decryptor : BaseCryptor
    {
        /// <summary>
        /// Transformer member.
        /// </summary>
        private DecryptTransformer _transformer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Decryptor"/> class.
        /// </summary>
        internal Decryptor()
        {
            this._transformer = new DecryptTransformer();
        }

        /// <summary>
        /// Create the decrypted array of bytes.
        /// </summary>
        /// <param name="byteData">Data to decrypt.</param>
        /// <param name="byteKey">The security key for decryption.</param>
        /// <returns>Decrypted data.</returns>
        internal byte[] Decrypt(byte[] byteData, byte[] byteKey)
        {
            if (byteData.IsNull())
            {
                throw new ArgumentNullException("byteData");
            }

            if (byteKey.IsNull())
            {
                throw new ArgumentNullException("byteKey");
            }

            byte[] result = null;
            MemoryStream memory = new MemoryStream();

            try
            {
                // Uses the same fixed IV as Encryptor. Without it, decryption of Encryptor output
                // fails.
                this._transformer.IV = BaseCryptor.IV;

                // The key length is not checked here, so an invalid size surfaces as an exception
                // from the TripleDES provider.
                ICryptoTransform crypto = this._transformer.GetCryptoServiceProvider(byteKey);

                CryptoStream crytoStream = new CryptoStream(memory, crypto, CryptoStreamMode.Write);

                // The helper flushes the final block, which strips padding. A wrong key or corrupt
                // input throws CryptographicException there.
                BaseCryptor.WriteEncryptedDataToStream(crytoStream, byteData, 0, byteData.Length);

                // Read after the helper has closed the stream, which MemoryStream permits for
                // ToArray.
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
