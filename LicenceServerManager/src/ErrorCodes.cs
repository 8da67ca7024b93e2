namespace LicenceServerManager
{
  /// <summary>
  /// The errors that may be raised by GeneratorLib licensing functions.
  /// </summary>
  internal enum LicensingErrorCode
  {
    /// <summary>
    /// Values below 100 come from the licensing library; values from 101 overlap ServerErrors
    /// numerically, so the enum type decides the meaning.
    /// </summary>
    Success = 0,
    UnknownError = 1,
    InvalidParam = 2,
    FileLoadError = 3,
    NoNetworkInterfaces = 4,
    MacAddressMismatch = 5,
    HostnameMismatch = 6,
    UsernameMismatch = 7,
    DiskSerialMismatch = 8,
    ServerError = 9,
    DomainNotFound = 10,
    ServerConnectionFailed = 11,
    CustomError = 12,
    AlreadyActivated = 13,
    NotPermitted = 14,
    NoLicenceStored = 15,
    BorrowFailure = 16,
    BorrowDateOutOfRange = 17,
    ServerSessionError = 18,
    HeartbeatFailed = 19,
    BorrowExpired = 20,
    LicenceBlacklisted = 21,
    NewerServerRequired = 22,
    RestrictionMismatch = 23,
    VmDetected = 24,
    BiosUuidMismatch = 25,
    ClocksOutOfSync = 26,
    /// <summary>
    /// The library skips from 26 to 101 here, so new library codes must not take 27 to 100 without
    /// care.
    /// </summary>
    NoneAvailable = 101,
    ParamsNotValid = 102,
    AlreadyCheckedOut = 103,
    InvalidLicence = 104,
    FeatureNotFound = 105,
    NotCheckedOut = 106,

    /// <summary>
    /// A single value set well apart from every other range.
    /// </summary>
    DllError = 888888
  };

  /// <summary>
  /// The errors that may be raised by the server.
  /// Allow 10000 error codes in this range for the server.
  /// In the relevant error code region in GeneratorLib.h.
  /// </summary>
  internal enum ServerErrors
  {
    /// <summary>
    /// Same numbers as NoneAvailable and InvalidLicence, yet different meanings.
    /// </summary>
    InvalidRequest = 101,
    InvalidSessionId = 103,
    DatabaseError = 104,
    PermissionDenied = 105
  }
}
