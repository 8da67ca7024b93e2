namespace Callemex.Security
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A custom license to implement the abstract license class.
    /// The read-only System.ComponentModel.License.LicenseKey property returns the license key for the licensed component.
    /// </summary>
    public class KingdomDataServiceLicense : License
    {
        /// <summary>
        /// The disposed flag.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Gets the current license key.
        /// </summary>
        /// <returns>A <see cref="T:System.String"/> representing the current license key; 
        /// or null if there is no key for the component.</returns>
        public override string LicenseKey => _key;

        /// <summary>
        /// The license key.
        /// </summary>
        private string _key;

        /// <summary>
        /// Initializes a new instance of the <see cref="KingdomDataServiceLicense"/> class.
        /// </summary>
        public KingdomDataServiceLicense(string key)
        {
            // Stored as given; a null key is kept and returned by LicenseKey.
            _key = key;
        }

        /// <summary>
        /// When overridden in a derived class, releases the resources used by the
        /// <see cref="T:System.ComponentModel.License"/> class.
        /// </summary>
        public override void Dispose()
        {
            // Only sets the disposed flag; repeated calls just set it again.
            Dispose(true);
        }

        /// <summary>
        /// Releases the resources used by the license.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose(false) changes nothing.
            if (disposing)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Provides validation of the key.
        /// </summary>
        /// <param name="validator">The <see cref="Func{String,Bool}"/> method providing the key validation.</param>
        /// <returns><see langword="true"/> when the key is valid; otherwwise <see langword="false"/>.</returns>
        public bool IsKeyValid(Func<string, bool> validator)
        {
            // The validator receives the raw key, which may be null. A null validator throws
            // NullReferenceException.
            return validator.Invoke(LicenseKey);
        }
    }
}
