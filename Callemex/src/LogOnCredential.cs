namespace Callemex
{
    using System;
    using System.Xml.Serialization;

    using Security;

    /// <summary>
    /// A class that contains the UserName and Password for a logon credential.
    /// </summary>
    public class LogOnCredential
    {
        /// <summary>
        /// Gets or sets the username name for the credential.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the password name for the credential.
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get
            {
                // A stored hash that fails to decrypt reads as empty, not as an exception.
                return string.IsNullOrEmpty(this.SecuredHash) ? string.Empty : Decrypt(this.SecuredHash);
            }

            set
            {
                // Only the encrypted form is kept; empty or null gives an empty hash, so a null
                // password reads back as empty.
                this.SecuredHash = string.IsNullOrEmpty(value) ? string.Empty : CustomPassword.EncryptPassword(value);
            }
        }

        /// <summary>
        /// Decrypts the specified hash.
        /// </summary>
        /// <param name="hash">
        /// The hash to decrypt.
        /// </param>
        /// <returns>
        /// Returns the decrypted password.
        /// </returns>
        private static string Decrypt(string hash)
        {
            try
            {
                return CustomPassword.DecryptPassword(hash);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the secured hash name for the credential serialization.
        /// </summary>
        [XmlElement("Password")]
        public string SecuredHash { get; set; }
    }
}
