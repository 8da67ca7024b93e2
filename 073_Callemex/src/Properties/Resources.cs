namespace Callemex.Properties
{
    /// <summary>
    /// The strings of the Callemex assembly (its resource class), in their plain form.
    /// </summary>
    public static class Resources
    {
        public static string ArgumentNullException => "The argument cannot be null.";
        public static string ArgumentValueMustBePositive => "The argument value must be positive.";
        public static string ArrayIsEmpty => "The array is empty.";
        public static string ArrayLengthsMustBeEqual => "The lengths of the {0} and {1} arrays must be equal.";
        public static string AuthorIsCurrentlyLocked => "The author is currently locked by {0} on {1}.";
        public static string AuthorLockedByOtherUser => "The author is locked by another user.";
        public static string AuthorsPreferredTDModeMustBePreferred => "The author's preferred time-depth mode must be Preferred.";
        public static string CannotBeNullWhitespaceOrEmpty => "The value cannot be null, white space or empty.";
        public static string CannotDetermineIfBakIsEmpty => "Cannot tell whether the .bak file is empty: it does not exist.";
        public static string CannotMakeChangesWhileTheWorkerIsRunning => "Cannot make changes while the worker is running.";
        public static string CannotRenameBakFile => "Cannot rename the .bak file: it does not exist.";
        public static string CannotRenamePtdFile => "Cannot rename the .ptd file: it does not exist.";
        public static string ChunkSizeMustBeGreaterThanZero => "The chunk size must be greater than zero.";
        public static string Depths => "depths";
        public static string DirectoryNotFoundExceptionMessage => "The directory was not found.";
        public static string ErrorDeserializingCollection => "Error deserializing the collection of {0}.";
        public static string ErrorSerializingCollection => "Error serializing the collection of {0}.";
        public static string ExistingTksxFileCannotBeReconverted => "An existing .tksx file cannot be converted again.";
        public static string FileNotFoundExceptionMessage => "The file was not found.";
        public static string FileNotFoundExceptionMessageWithFilename => "The file {0} was not found.";
        public static string FilePathIsDirectory => "The file path is a directory.";
        public static string FilePathNullOrEmpty => "The file path is null or empty.";
        public static string GetValueTypeNotSupported => "The type is not supported.";
        public static string IndexValueMustBeGreaterOrEqualZero => "The index must be greater than or equal to zero.";
        public static string InvalidBufferLength => "The buffer length is not valid.";
        public static string InvalidProjectXmlFile => "The project xml file is not valid.";
        public static string LockFileMessage => "Unable to {0} the lock file {1}.";
        public static string LockTimeOut => "Timed out waiting for the lock.";
        public static string MinimumMustBeLessThanMaximum => "The minimum must be less than the maximum.";
        public static string MustLoginFirst => "An author must log in first.";
        public static string PathContainsInvalidCharacter => "The path contains an invalid character.";
        public static string PathTooLong => "The path is too long.";
        public static string ProjectFileNotFound => "The project file was not found.";
        public static string ProjectInExclusiveLock => "The project is locked exclusively.";
        public static string ProjectIsCurrentlyLocked => "The project is currently locked by {0} on {1}.";
        public static string SecurityIrreversibleEncryptionNotSupported => "Irreversible encryption is not supported.";
        public static string SecuritySaltSizeOutOfRange => "The salt size must be 16 or 24.";
        public static string SetFileNotFound => "The .set file was not found: ";
        public static string SettingAUthorsPreferredTDModeNotAllowed => "The author's preferred time-depth mode cannot be set to Undefined.";
        public static string StreamNotFound => "The stream {0} was not found.";
        public static string UnableToLockProjectExclusive => "Unable to lock the project exclusively.";
        public static string UnableToLockProjectPrevented => "Unable to lock the project: other authors are logged in.";
        public static string ValueCannotBeNull => "The value cannot be null.";
        public static string Values => "values";
    }
}
