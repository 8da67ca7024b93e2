namespace Callemex
{
    using System;
    using System.Net;
    using System.Xml.Serialization;

    /// <summary>
    /// Class that extends the functionality of the System.Uri class to also include credentials for obtaining a logon to the corresponding website.
    /// </summary>
    public class ExtendedUri : LogOnCredential
    {
        /// <summary>
        /// Gets or sets the url of the complete Uri.
        /// Internal Use Only - For Serialization purposes.
        /// </summary>
        [XmlIgnore]
        public Uri Url { get; set; }

        /// <summary>
        /// Gets or sets the URL path for serialization purposes.
        /// </summary>
        [XmlElement("Url")]
        public string UrlString
        {
            get
            {
                return (Url != null) ? Url.ToString() : null;
            }

            set
            {
                // An address that does not parse leaves Url null, so a bad string is lost silently
                // on load.
                Url = (value == null) ? null : Parse(value);
            }
        }

        /// <summary>
        /// Gets the NetworkCredential object for logging into the corresponding website.
        /// </summary>
        public NetworkCredential Credential 
        {
            get
            {
                // No credential is produced when there is no user name, even if a password is set.
                if (String.IsNullOrEmpty(this.UserName))
                {
                    return null;
                }

                string domain = string.Empty;
                string username = UserName;
                int slashIndex = UserName.IndexOf(@"\", StringComparison.Ordinal);
                if (slashIndex > -1)
                {
                    domain = UserName.Substring(0, slashIndex);
                    username = UserName.Substring(slashIndex + 1);
                }

                return new NetworkCredential(username, Password, domain);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUri"/> class.
        /// </summary>
        public ExtendedUri()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUri"/> class.
        /// </summary>
        /// <param name="address">The complete URL address, i.e. http://localhost.</param>
        public ExtendedUri(string address)
        {
            this.UrlString = address;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUri"/> class.
        /// </summary>
        /// <param name="address">
        /// The complete URL address, i.e. http://localhost.
        /// </param>
        /// <param name="userName">
        /// The user name, i.e. domain\user.
        /// </param>
        /// <param name="password">
        /// The password.
        /// </param>
        public ExtendedUri(string address, string userName, string password)
            : this(address)
        {
            this.UserName = userName;
            this.Password = password;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUri"/> class.
        /// </summary>
        /// <param name="other">
        /// User parameter to construct class from.
        /// </param>
        /// <exception cref="ArgumentNullException">Thrown when other is null.</exception>
        public ExtendedUri(ExtendedUri other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            // The Uri is shared with the source; the password passes through decryption and is
            // encrypted again on assignment.
            this.Url = other.Url;
            this.UserName = other.UserName;
            this.Password = other.Password;
        }

        /// <summary>
        /// Parses the specified URL.
        /// </summary>
        /// <param name="address">The URL to parse.</param>
        /// <returns>The parsed URL; otherwise null.</returns>
        public static Uri Parse(string address)
        {
            // The well-formed check comes first so most bad input avoids the exception; UriBuilder
            // may still reject some strings, which also yield null.
            if (!String.IsNullOrEmpty(address) && Uri.IsWellFormedUriString(address, UriKind.RelativeOrAbsolute))
            {
                try
                {
                    return new UriBuilder(address).Uri;
                }
                catch (UriFormatException)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Compares two ExtendedUri's.
        /// </summary>
        /// <param name="obj">The object<see cref="object"/> to compare against.</param>
        /// <returns>Whether two objects are the same or not.</returns>
        public override bool Equals(object obj)
        {
            var uri = obj as ExtendedUri;
            // Url is compared through string.Equals on object, which is reference equality for Uri
            // instances, so two equal addresses in separate objects may compare unequal.
            return uri != null && string.Equals(Url, uri.Url) && string.Equals(UserName, uri.UserName) && string.Equals(Password, uri.Password);
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the base object rather than the compared fields.
            return base.GetHashCode();
        }
    }
}
