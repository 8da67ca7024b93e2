/*
 * Protects and unprotects strings with DPAPI through ProtectedData, in LocalMachine scope with no
 * extra entropy, so only the same machine can reverse the data. Text is encoded as UTF-16 before
 * protection, and the protected bytes travel as Base64. Both methods return null or empty input
 * unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ALVITIA.Atlas.XStreamConnect.Common.Utils
{
    public static class Encryptor
    {
        /// <summary>
        /// Encrypts a string using the .NET framework DataProtection system
        /// </summary>
        public static string EncryptData(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return data;
            }

            var encodedData = Encoding.Unicode.GetBytes(data);
            var encryptedBytes = ProtectedData.Protect(encodedData, null, DataProtectionScope.LocalMachine);

            return Convert.ToBase64String(encryptedBytes);
        }

        /// <summary>
        /// Decrypts a string using the .NET framework DataProtection system
        /// </summary>
        public static string DecryptData(string encryptedString)
        {
            if (string.IsNullOrEmpty(encryptedString))
            {
                return encryptedString;
            }

            // Input that is not Base64 throws FormatException, and bytes not protected on this
            // machine throw CryptographicException from Unprotect.
            var encryptedBytes = Convert.FromBase64String(encryptedString);
            var decodedBytes = ProtectedData.Unprotect(encryptedBytes, null, DataProtectionScope.LocalMachine);

            return Encoding.Unicode.GetString(decodedBytes);
        }
    }
}
