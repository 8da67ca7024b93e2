using System;
using System.IO;
using System.Security.Cryptography;

namespace FENVITEC.IP.Database.FileBased.SlotFile
{
    /// <summary>
    /// A protection file that cannot be used: the protection component could not be loaded, or is
    /// not the signed one.
    /// </summary>
    public class FileProtectionException : Exception
    {
        public FileProtectionException(string fileName, string message)
            : base(message)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }
    }

    /// <summary>
    /// Checks, before a caller uses it, that the protection component is the signed one: the file
    /// must carry a detached signature (its name plus ".sgn", an RSA signature of its SHA-1 hash)
    /// that the public key verifies, as the component itself checks its callers.
    /// </summary>
    public class ProtectorAuthenticator
    {
        private const int SignedHashSize = 128;
        private readonly byte[] publicKey = new byte[148]; // placeholder for the RSA public key blob

        /// <summary>Throws FileProtectionException, naming the caller, unless the signature verifies.</summary>
        public void Authenticate(string protectorPath, string callerName)
        {
            string signaturePath = protectorPath + ".sgn";
            if (!File.Exists(signaturePath))
                throw new FileProtectionException(protectorPath, callerName + ": the protection component is unsigned: " + protectorPath);
            byte[] signature = File.ReadAllBytes(signaturePath);
            bool valid;
            try
            {
                var rsa = new RSACryptoServiceProvider();
                rsa.ImportCspBlob(publicKey);
                valid = signature.Length == SignedHashSize && rsa.VerifyData(File.ReadAllBytes(protectorPath), new SHA1Managed(), signature);
            }
            catch (CryptographicException)
            {
                valid = false;
            }
            if (!valid)
                throw new FileProtectionException(protectorPath, callerName + ": the protection component's signature is invalid: " + protectorPath);
        }
    }
}
