/*
 * Holds a password together with its hash and Base64 salt, and converts between them. The
 * three-argument constructor fills in whichever of the password or hash is missing, falling back
 * to a built-in default salt, and IsValid hashes the password again to compare it with the stored
 * hash. Hashing is delegated to CustomPasswordEncryptor and decryption to Decryptor, while new
 * salts come from a cryptographic random generator. DecryptPasswordXml instead finds an unhash
 * routine by reflection in an assembly beside the running one.
 */
namespace Callemex.Security
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;

    using Cryptography;
    using Properties;

    /// <summary>
    /// A generic password with its hash and salt.
    /// </summary>
    public class CustomPassword
    {
        #region Methods

        internal CustomPassword(string password)
            : this(password, string.Empty, string.Empty)
        {
        }

        internal CustomPassword(string password, string passwordHash)
            : this(password, passwordHash, string.Empty)
        {
        }

        /// <summary>
        /// Chains to the four-argument constructor first, so the properties hold the raw arguments
        /// before the steps below fill the gaps. The default salt must be applied before decrypting
        /// or hashing, since both read Salt. A hash given without a password is decrypted to
        /// recover the password, and a missing hash is computed from the password.
        /// </summary>
        internal CustomPassword(string password, string passwordHash, string salt)
            : this(password, passwordHash, salt, true)
        {
            if (string.IsNullOrEmpty(Salt))
            {
                Salt = DefaultSalt;
            }

            if (string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(PasswordHash))
            {
                Password = DecryptPassword(passwordHash, Salt);
            }

            if (string.IsNullOrEmpty(PasswordHash))
            {
                PasswordHash = EncryptPassword(password, Salt, true);
            }
        }

        private bool _isReversible = true;

        /// <summary>
        /// Assigns the values exactly as given, with no defaulting; passing false for isReversible
        /// throws through the property setter.
        /// </summary>
        internal CustomPassword(string password, string passwordHash, string salt, bool isReversible)
        {
            this.Password = password;
            this.PasswordHash = passwordHash;
            this.Salt = salt;
            this.IsReversible = isReversible;
        }

        #endregion

        #region Properties

        internal string Password { get; set; }

        internal string PasswordHash { get; set; }

        internal string Salt { get; set; }

        internal bool IsReversible
        {
            get { return _isReversible; }
            // Only true is accepted; false raises NotSupportedException, so the backing field
            // keeps its initial true.
            set
            {
                if (!value)
                {
                    throw new NotSupportedException(Resources.SecurityIrreversibleEncryptionNotSupported);
                }
            }
        }

        private static string DefaultSalt { get { return "ZgwS+eaHyik3yHN+9HuJ8A=="; } }

        #endregion

        #region internal methods

        internal bool IsValid()
        {
            return IsPasswordValid(Password, PasswordHash, Salt, IsReversible);
        }

        internal static bool IsPasswordValid(string passwordString, string passwordHash, string salt, bool isReversible)
        {
            // The password is hashed again with the same salt, and it is valid only when the
            // result equals the stored hash character for character; a null stored hash matches
            // only a null result.
            var hashOfPassword = EncryptPassword(passwordString, salt, isReversible);

            // perform a case sensitive comparison
            return string.CompareOrdinal(passwordHash, hashOfPassword) == 0;
        }

        /// <summary>
        /// Hashes a string using the given salt.
        /// </summary>
        /// <param name="passwordString">The password to be encrypted.</param>
        /// <param name="salt">The salt to be used for the encryption.</param>
        /// <param name="isReversible">Specifies whether the password is reversible or not.</param>
        /// <returns>An encrypted hash string.</returns>
        internal static string EncryptPassword(string passwordString, string salt, bool isReversible)
        {
            return CustomPasswordEncryptor.EncryptPassword(passwordString, salt, isReversible);
        }

        public static string EncryptPassword(string password)
        {
            // Always uses DefaultSalt and the reversible hashing path of the encryptor.
            return CustomPasswordEncryptor.CreateReversiblePasswordHash(password, DefaultSalt);
        }

        /// <summary>
        /// Decrypts a hashed password using the default salt.
        /// </summary>
        /// <param name="hash">The password to be decrypted.</param>
        /// <returns>The decrypted string of the encrypted hash given.</returns>
        internal static string DecryptPassword(string hash)
        {
            return DecryptPassword(hash, DefaultSalt);
        }

        /// <summary>
        /// Decrypts a hashed password using the supplied salt.
        /// </summary>
        /// <param name="hash">The password to be decrypted.</param>
        /// <param name="salt">The salt used to encode the encrypted string.</param>
        /// <returns>The decrypted string of the encrypted hash given.</returns>
        internal static string DecryptPassword(string hash, string salt)
        {
            var decryptor = new Decryptor();
            // Both the salt and the hash must be Base64 text, or FormatException is raised. The
            // decrypted bytes are read as ASCII, so any byte above 127 becomes '?'.
            var saltBuffer = Convert.FromBase64CharArray(salt.ToCharArray(), 0, salt.Length);
            var passwordBuffer = Convert.FromBase64CharArray(hash.ToCharArray(), 0, hash.Length);
            var clearText = Encoding.ASCII.GetString(decryptor.Decrypt(passwordBuffer, saltBuffer));
            return clearText;
        }

        internal static string GetSalt(SaltSize size)
        {
            // Any value other than Byte24 yields a 16-byte salt. In Base64 that is 24 characters,
            // against 32 characters for 24 bytes.
            if (size == SaltSize.Byte24)
            {
                return CreateSalt(24);
            }

            return CreateSalt(16);
        }

        internal static string CreateSalt(int size)
        {
            // Only 16 and 24 bytes are accepted; any other size throws
            // ArgumentOutOfRangeException.
            switch (size)
            {
                case 16:
                case 24:
                    var buf = new byte[size];
                    var rng = new RNGCryptoServiceProvider();
                    rng.GetBytes(buf);
                    return Convert.ToBase64String(buf);
                default:
                    throw new ArgumentOutOfRangeException("size", Resources.SecuritySaltSizeOutOfRange);
            }
        }

        internal static string DecryptPasswordXml(string hash)
        {
            // The helper assembly is looked up in the directory of the executing assembly. Its
            // static Unhash method is then found and invoked by name with the hash as the only
            // argument, and the result is cast to string.
            var codeBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var assembly = Assembly.LoadFrom(Path.Combine(codeBase, "Kingdom.InteropAPIs.dll"));
            if (assembly == null)
            {
                return string.Empty;
            }
            var type = assembly.GetType("Kingdom.InteropAPIs.HashStringUtil");
            var method = type.GetMethod("Unhash");
            var result = (string) method.Invoke(null, new object[] {hash});
            return result;
        }

        #endregion
    }
}
