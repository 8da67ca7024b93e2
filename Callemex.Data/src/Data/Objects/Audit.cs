/*
 * Holds an audit key for data-contract serialization, with object references kept through
 * IsReference, and checks the key both when it is read and when it is written.
 */
using System;
using System.Runtime.Serialization;
using Callemex.Properties;

namespace Callemex.Data.Objects
{
    /// <summary>
    /// Provides audit information.
    /// </summary>
    [DataContract(IsReference=true)]
    public class Audit
    {
        /// <summary>
        /// Upper limit on the length of Key in characters, and the setter rejects longer values.
        /// </summary>
        internal const int _keyLength = 1023;  // audit key length
        private string _key;

        /// <summary>
        /// Leaves the key unset, so reading Key throws until a key is assigned.
        /// </summary>
        public Audit()
        { }

        public Audit(string key)
        {
            Key = key;
        }

        /// <summary>
        /// Unique key for an audit instance.
        /// </summary>
        [DataMember]
        public string Key 
        { 
            get 
            {
                // A null, empty or whitespace-only key counts as unset here, even though the
                // setter accepts such values.
                if (String.IsNullOrWhiteSpace(_key))
                    throw new NotSupportedException(Resources.AuditKeyNotSet);

                return _key; 
            }
            set 
            { 
                // Assigning the value the key already has skips the length check and changes
                // nothing.
                if (_key != value)
                {
					if (value != null && value.Length > _keyLength)
						throw new ArgumentException(string.Format(Resources.EntityFrameworkStringMaxLengthError,
							"Key", _keyLength.ToString()));
                    _key = value;
                }
            }
        }

        #region CallemexPoco-Generated Code (Do Not Remove!)
        // Start magic vendor ids
        public static readonly int VendorId = 1000;
        internal const int IxteVio = 1000;
        // End magic vendor ids
        #endregion
    }
}
