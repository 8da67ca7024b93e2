/*
 * Gives the library's messages as fixed English strings. Each property returns its literal on
 * every call, and nothing is looked up by culture or read from resource files, so callers that
 * format or compare these strings always see the same text.
 */
namespace Callemex.Properties
{
    /// <summary>
    /// The strings of the Callemex.Basics assembly (its resource class), in their plain form.
    /// </summary>
    public static class ResourcesCallemexBasics
    {
        public static string ArgumentMustBePositiveNumber => "The argument must be a positive number.";
        /// <summary>
        /// Its {0} placeholder stays in the text until a caller fills it with string.Format.
        /// </summary>
        public static string ArgumentNullException => "The argument {0} cannot be null.";
        public static string CurrentUserNameNotValid => "The current user name must have the form DOMAIN\\user.";
        public static string Error_InvalidEncryptionKeyLength => "The encryption key must be 16 or 24 bytes long.";
        public static string FileNotFoundExceptionMessage => "The file was not found.";
        public static string ImmutableValueType => "The value has already been set and cannot be changed.";
        public static string IndexedColorOutOfRange => "The color index does not match the color name.";
        public static string MismatchedTimeArrayDepthArrayLengths => "The time and depth arrays must have the same length.";
        public static string NegativeDistance => "The distance must be greater than zero.";
        public static string ProjectXml_UnableToFindValidVersion => "The project.xml file holds no supported version.";
        public static string SameGuid => "{5455d257-d112-48fb-8a91-a272d776795a}";
        public static string SecurityCryptographicWritingError => "Error while writing the encrypted data.";
        public static string SecurityIrreversibleEncryptionNotSupported => "Irreversible encryption is not supported.";
    }
}
