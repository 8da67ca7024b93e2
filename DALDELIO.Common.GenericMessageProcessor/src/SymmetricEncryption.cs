/*
 * Encrypts and decrypts byte arrays with Rijndael, deriving both the key and the initialisation
 * vector from a password. The SHA-384 hash of the password's ASCII bytes is 48 bytes long: its
 * first 32 bytes become the key and the last 16 the vector, and both stay fixed for the instance's
 * lifetime. Decryption failures surface as IncorrectPasscodeException.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace DALDELIO.Common.GenericMessageProcessor
{
    public class IncorrectPasscodeException : Exception
    {
        public IncorrectPasscodeException()
            : base("Incorrect passcode (probably)")
        {

        }
    }

    public class SymmetricEncryption
    {

        byte[] Key;
        byte[] Vector;

        public SymmetricEncryption(string password)
        {
            GenerateKey(password);
        }

        void GenerateKey(string password)
        {
            SHA384 sha = new SHA384Managed();
            var hash = sha.ComputeHash(new ASCIIEncoding().GetBytes(password));
            Key = new byte[32];
            Vector = new byte[16];
            Array.Copy(hash, 0, Key, 0, 32);
            Array.Copy(hash, 32, Vector, 0, 16);
        }

        RijndaelManaged GetNewRijndael()
        {
            // ANSI X9.23 padding always adds 1 to 16 bytes, so the output is the input length
            // rounded up to the next multiple of 16 bytes: both 20 bytes and 16 bytes give 32.
            return new RijndaelManaged()
            {
                Padding = PaddingMode.ANSIX923
            };
        }

        public byte[] Encrypt(byte[] data)
        {
            var symmetrickey = GetNewRijndael();
            var encryptor = symmetrickey.CreateEncryptor(Key, Vector);

            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                    // The final padded block is written only on flush, and ToArray is read before
                    // the stream is disposed, so this call must come first.
                    cs.FlushFinalBlock();
                    return ms.ToArray();
                }
            }
        }

        public byte[] Decrypt(byte[] cipher)
        {
            // Null or empty input yields an empty array without any attempt to decrypt.
            if(cipher==null || cipher.Length==0)
            {
                return new byte[0];
            }

            var symmetrickey = GetNewRijndael();
            var decryptor = symmetrickey.CreateDecryptor(Key, Vector);

            try
            {
                using (var ms = new MemoryStream(cipher))
                {
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        // Plaintext is never longer than its padded ciphertext, so this buffer can
                        // hold all of it; the surplus is trimmed afterwards.
                        var data = new byte[cipher.Length];
                        var dataLength = 0;
                        int read;
                        while ((read = cs.Read(data, dataLength, data.Length - dataLength)) > 0)
                        {
                            dataLength += read;
                        }
                        return TruncateArray(data, dataLength);
                    }
                }

            }
            catch (CryptographicException)
            {
                // A wrong key typically leaves invalid padding, which raises the
                // CryptographicException caught here.
                throw new IncorrectPasscodeException();
            }
        }

        static byte[] TruncateArray(byte[] data, int dataLength)
        {
            if (dataLength == data.Length)
            {
                return data;
            }
            var truncated = new byte[dataLength];
            Array.Copy(data, truncated, dataLength);
            return truncated;
        }

    }
}
