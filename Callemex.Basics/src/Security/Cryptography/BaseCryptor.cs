namespace Callemex.Security.Cryptography
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using Callemex.Properties;

    /// <summary>
    /// Base class for encryption and decryption.
    /// </summary>
    internal class BaseCryptor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCryptor"/> class.
        /// </summary>
        protected BaseCryptor()
        {
        }

        /// <summary>
        /// Eight ASCII characters from index 2 of a resource string give the 8-byte block TripleDES
        /// needs. Encryptor and Decryptor both read this, so the two only round-trip while it is
        /// unchanged.
        /// </summary>
        protected static byte[] IV => Encoding.ASCII.GetBytes(ResourcesCallemexBasics.SameGuid.Substring(2, 8));

        /// <summary>
        /// Pumps out the encrypted data to the crytoStream.
        /// </summary>
        /// <param name="crytoStream">Stream to use.</param>
        /// <param name="byteData">Data buffer to write into.</param>
        /// <param name="startIndex">The start index of the data.</param>
        /// <param name="length">Length of the data.</param>
        internal static void WriteEncryptedDataToStream(CryptoStream crytoStream, byte[] byteData, int startIndex, int length)
        {
            try
            {
                crytoStream.Write(byteData, startIndex, length);
            }
            catch (Exception exception)
            {
                // The inner exception is not kept; only its message is appended.
                throw new CryptographicException(ResourcesCallemexBasics.SecurityCryptographicWritingError + Environment.NewLine + exception.Message);
            }
            finally
            {
                // Runs even after a failed write. Closing also closes the underlying MemoryStream,
                // which callers still read with ToArray.
                crytoStream.FlushFinalBlock();
                crytoStream.Close();
            }
        }
    }
}
