namespace Callemex.Configuration
{
    using System;
    using System.Security.Principal;
    using Callemex.Security;

    /// <summary>
    /// This class defines class object that contains the user information to access database.
    /// </summary>
    [Serializable]
    public class DatabaseUser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseUser"/> class.
        /// </summary>
        public DatabaseUser()
        {
            // Captured once at construction from the identity running the process. Later changes
            // of identity are not reflected unless the property is set again.
            WindowsLogOnName = WindowsIdentity.GetCurrent().Name;
        }

        /// <summary>
        /// Gets or sets the Window Logon id of the windows user.
        /// </summary>
        public string WindowsLogOnName { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the password hash.
        /// </summary>
        public string PasswordHash { get; set; }

        /// <summary>
        /// Sets the password hash.
        /// </summary>
        /// <param name="password">The password.</param>
        public void SetPasswordHash(string password)
        {
            // Whitespace-only passwords are rejected like null or empty ones, and all three raise
            // ArgumentNullException.
            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(password.Trim()))
            {
                throw new ArgumentNullException("password");
            }

            // UserId must be set first even though it is not part of the encrypted value. An empty
            // UserId passes this check.
            if (UserId == null)
            {
                throw new ArgumentException("UserId");
            }

            PasswordHash = CustomPasswordEncryptor.EncryptPassword(password);
        }
    }
}
