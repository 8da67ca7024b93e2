namespace Callemex.Security.Cryptography
{
    #region Enumerations

    /// <summary>
    /// Values are explicit and not contiguous, so any stored value must map to one of these
    /// numbers.
    /// </summary>
    internal enum EncryptionAlgorithm
    {
        #region Enumeration Items

        /// <summary>
        /// None means never encrypt
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// 3DES - Triple DES 168-bit (112-bit effective) algorithm
        /// </summary>
        TripleDes = 0x0004,

        #endregion Enumeration Items
    };

    #endregion Enumerations
}
