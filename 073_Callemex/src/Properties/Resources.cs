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
        public static string AuditKeyNotSet => "The audit key is not set.";
        public static string AuthorIsCurrentlyLocked => "The author is currently locked by {0} on {1}.";
        public static string AuthorLockedByOtherUser => "The author is locked by another user.";
        public static string AuthorsPreferredTDModeMustBePreferred => "The author's preferred time-depth mode must be Preferred.";
        public static string BulkLoadWellElevationLocked => "The well elevation is locked and was not changed by the bulk load.";
        public static string BulkLoadWellSurfaceLocationLocked => "The well surface location is locked and was not changed by the bulk load.";
        public static string CannotBeNegative => "{0} cannot be negative.";
        public static string CannotBeNegativeWhenMdOrTvd => "{0} cannot be negative when the depth is a measured or true vertical depth.";
        public static string CannotBeNullWhitespaceOrEmpty => "The value cannot be null, white space or empty.";
        public static string CannotBeOwnedByPublicAuthor => "A {0} cannot be owned by the public author.";
        public static string CannotDetermineIfBakIsEmpty => "Cannot tell whether the .bak file is empty: it does not exist.";
        public static string CannotMakeChangesWhileTheWorkerIsRunning => "Cannot make changes while the worker is running.";
        public static string CannotModifyValue => "The {0} of a {1} cannot be changed.";
        public static string CannotRenameBakFile => "Cannot rename the .bak file: it does not exist.";
        public static string CannotRenamePtdFile => "Cannot rename the .ptd file: it does not exist.";
        public static string ChunkSizeMustBeGreaterThanZero => "The chunk size must be greater than zero.";
        public static string Context => "context";
        public static string CreateUpdatePermissionByAuthorOnly => "Only the owning author can create or update this data.";
        public static string DatabaseAttached => "The project database is already attached.";
        public static string DCNullObjectReferenceError => "{0}: a required related object is missing.";
        public static string Depths => "depths";
        public static string DirectoryAccessError => "Cannot access the directory {0}.";
        public static string DirectoryNotFoundExceptionMessage => "The directory was not found.";
        public static string EndDepthMustGreaterThanStartDepth => "The end depth of {0} must be greater than its start depth.";
        public static string Entity_validation_error => "The entity failed validation.";
        public static string EntityBulksaveStatusIsEmpty => "The bulk save status of the entity is empty.";
        public static string EntityCannotBeNull => "The {0} cannot be null.";
        public static string EntityFrameworkStringMaxLengthError => "The value of {0} is longer than {1} characters.";
        public static string EntityIdIsInValid => "The entity id is not valid.";
        public static string EntityInserted => "Inserted";
        public static string EntityUpdated => "Updated";
        public static string ErrorDeserializingCollection => "Error deserializing the collection of {0}.";
        public static string ErrorMessageWithErrorCode => "Error {0}: {1}";
        public static string ErrorSerializingCollection => "Error serializing the collection of {0}.";
        public static string ExistingTksxFileCannotBeReconverted => "An existing .tksx file cannot be converted again.";
        public static string FileNotFoundExceptionMessage => "The file was not found.";
        public static string FileNotFoundExceptionMessageWithFilename => "The file {0} was not found.";
        public static string FilePathIsDirectory => "The file path is a directory.";
        public static string FilePathNullOrEmpty => "The file path is null or empty.";
        public static string GetValueTypeNotSupported => "The type is not supported.";
        public static string IndexValueMustBeGreaterOrEqualZero => "The index must be greater than or equal to zero.";
        public static string InvalidArgumentType => "The argument is not of a supported type.";
        public static string InvalidBufferLength => "The buffer length is not valid.";
        public static string InvalidProjectXmlFile => "The project xml file is not valid.";
        public static string LockFileMessage => "Unable to {0} the lock file {1}.";
        public static string LockTimeOut => "Timed out waiting for the lock.";
        public static string MinimumMustBeLessThanMaximum => "The minimum must be less than the maximum.";
        public static string MinXIsInvalid => "The minimum x is not valid.";
        public static string MinYIsInvalid => "The minimum y is not valid.";
        public static string MustLoginFirst => "An author must log in first.";
        public static string NotAutoSSEProject => "The project is not an automatic SQL Server Express project.";
        public static string OtherUserCurrentlyLoggedIn => "Other users are logged in to the project database";
        public static string PathContainsInvalidCharacter => "The path contains an invalid character.";
        public static string PathTooLong => "The path is too long.";
        public static string ProjectFileNotFound => "The project file was not found.";
        public static string ProjectInExclusiveLock => "The project is locked exclusively.";
        public static string ProjectIsCurrentlyLocked => "The project is currently locked by {0} on {1}.";
        public static string ReadingOutOfIndexRange => "Reading beyond the end of the packed data.";
        public static string SaveFaultBeforeSavingSubseaDepth => "Save the fault before saving its subsea depths.";
        public static string SecurityIrreversibleEncryptionNotSupported => "Irreversible encryption is not supported.";
        public static string SecuritySaltSizeOutOfRange => "The salt size must be 16 or 24.";
        public static string ServerIsNotRunning => "The database server is not running.";
        public static string ServerNotInstalled => "The database server is not installed.";
        public static string SetFileNotFound => "The .set file was not found: ";
        public static string SettingAUthorsPreferredTDModeNotAllowed => "The author's preferred time-depth mode cannot be set to Undefined.";
        public static string SkipNullIdForMultipleParent => "A null id is skipped for an entity with several parents.";
        public static string SkippedFromBulkInsert => "Skipped from the bulk insert";
        public static string SkippedFromBulkLoadForNoData => "Skipped from the bulk load: no data";
        public static string SkippedFromBulkUpdate => "Skipped from the bulk update";
        public static string SkippedFromBulkUpdateForNoChange => "Skipped from the bulk update: no change";
        public static string StartDateCannotGreaterThanEndDate => "The start date of {0} cannot be after its end date.";
        public static string StartDepthCannotGreaterThanEndDepth => "The start depth of {0} cannot be greater than its end depth.";
        public static string StartDepthEndDepthCannotBeNull => "The start and end depths of {0} cannot be null.";
        public static string StartDepthEndDepthCannotBothBeNull => "The start and end depths of {0} cannot both be null.";
        public static string StreamNotFound => "The stream {0} was not found.";
        public static string SurfaceDepthValueMustNotBeNullNorNaN => "The {0} depth must be a number other than null (below {1}).";
        public static string SurfaceOffsetValueMustNotBeNullNorNaN => "The {0} surface offset must be a number other than null (below {1}).";
        public static string UnableToCompressProjectDatabaseFolder => "Unable to compress the project database folder {0}.";
        public static string UnableToLockProjectExclusive => "Unable to lock the project exclusively.";
        public static string UnableToLockProjectPrevented => "Unable to lock the project: other authors are logged in.";
        public static string UnableToUncompressProjectDatabaseFolder => "Unable to uncompress the project database folder {0}.";
        public static string ValueCannotBeNull => "The value cannot be null.";
        public static string Values => "values";
        public static string WhoElseUsingTheDatabaseLineItem => "{0} on {1}";
        public static string WritingOutOfIndexRange => "Writing beyond the end of the packed data.";
    }
}
