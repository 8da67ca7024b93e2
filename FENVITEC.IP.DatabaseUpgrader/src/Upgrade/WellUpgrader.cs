/*
 * Upgrades one well by loading it and saving it back, once checks show it may be changed. Upgrade
 * first classifies the well with GetWellState, which opens a transaction on the well and checks
 * its stored version, then the current user's write access. An upgradable well, or an up-to-date
 * one when saveUpToDateWells is set, goes on to the lock check, load and save; any other state
 * becomes an error or an up-to-date log entry. Errors reported here are recorded in both Progress
 * and Log against the well's database number and name.
 */
using BinObject;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Project;
using System;
using System.Diagnostics.CodeAnalysis;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
    class WellUpgrader
    {
        public WellUpgrader(IPDatabase database, IWell well, Progress progress, Log log)
        {
            Database = database;
            this.Well = well;
            Progress = progress;
            Log = log;
        }

        public IPDatabase Database { get; private set; }
        public IWell Well { get; private set; }
        public Progress Progress { get; private set; }
        public Log Log { get; private set; }

        /// <summary>
        /// Logs the start, then saves the well, reports why it could not, or logs it as up to date.
        /// </summary>
        public void Upgrade(bool saveUpToDateWells)
        {
            Log.WellUpgradeStarted(Database.Path, Well.DatabaseNumber, Well.Identity.WellName);

            Version version;
            // Passing saveUpToDateWells lets an up-to-date well through to the security check, so
            // a well that will be re-saved is also checked for write access.
            WellState WellState = GetWellState(Database.Path, Well, out version, saveUpToDateWells);
            if (WellState == WellState.Upgradable || (saveUpToDateWells && WellState == WellState.UpToDate))
            {
                string lockingUser = "";
                // When this returns false, lockingUser is cut at its first '!' and used as the
                // locking error message.
                if (ProjectManager.Instance.CanWellBeLocked(Well.DatabaseNumber, ref lockingUser))
                {
                    try
                    {
                        // A load exception is caught by the outer handler as a loading error,
                        // while save exceptions are caught separately so they are reported as
                        // saving errors.
                        Well.LoadDataFromDB();
                        // A well whose status is Copy after loading is reported and not saved.
                        if (!WasWellLoadedAsACopy(Well))
                        {
                            try
                            {
                                // A false return is reported as a saving error with its own
                                // message, apart from the exception case.
                                if (Database.SaveWell(Well))
                                {
                                    Log.WellUpgradeComplete(Database.Path, Well.DatabaseNumber, Well.Identity.WellName);
                                }
                                else
                                {
                                    ReportSavingError("Failed to save well {0}, possibly due to the well loading incorrectly.", Well.DatabaseNumber);
                                }
                            }
                            catch (Exception exception)
                            {
                                ReportSavingError(exception);
                            }
                        }
                        else
                        {
                            ReportLoadingError("Well {0} loaded as a copy, possibly due to the well being locked by another user", Well.DatabaseNumber);
                        }
                    }
                    catch (Exception exception)
                    {
                        ReportLoadingError(exception);
                    }
                }
                else
                {
                    ReportLockingError(StripInteractionFromMessage(lockingUser));
                    return;
                }
            }
            else
            {
                // Non-upgradable states, including UpToDate when not re-saving, become a loading
                // error or an up-to-date log entry.
                ReportWellStateError(Well, WellState, version);
            }
        }

        /// <summary>
        /// Version is checked before security, so a well that is too old, too new or unversioned
        /// reports that state even if the user also lacks write access; an up-to-date well is
        /// checked for write access only when it is to be saved.
        /// </summary>
        public static WellState GetWellState(string path, IWell Well, out Version wellVersion, bool saveUpToDateWells = false)
        {
            IDatabaseSession session;
            // With TimeoutBehaviour.None, a transaction that cannot begin classes the well as
            // TimedOut with version 0.0.
            if (ProjectManager.Instance.BeginTransaction(Well.DatabaseNumber, out session, TimeoutBehaviour.None))
            {
                // Check version number.
                WellState state = GetWellStateFromVersion(session, out wellVersion);
                // e.g. with saveUpToDateWells true and a current well, UpToDate passes on to the
                // security check and is returned if access is granted, so the caller saves it
                // anyway.
                if (state != WellState.Upgradable && !(saveUpToDateWells && state == WellState.UpToDate))
                {
                    return state;
                }

                // Check user access.
                WellState securityState = GetWellStateFromSecurity(path, session);
                if (securityState != WellState.Upgradable)
                {
                    return securityState;
                }

                // Returns the version state, Upgradable or UpToDate, because the security result
                // at this point is always Upgradable.
                return state;
            }
            else
            {
                wellVersion = new Version();
                return WellState.TimedOut;
            }
        }

        public static WellState GetWellStateFromVersion(IDatabaseSession session, out Version wellVersion)
        {
            // A well with no DatabaseVersion object is classed NoVersion.
            byte[] value = ProjectManager.Instance.GetMiscObject(session, "DatabaseVersion");
            if (value != null)
            {
                // BitConverter reads the first four bytes as an Int32 in the machine's byte order;
                // a value shorter than four bytes throws.
                wellVersion = Versions.FromInteger(BitConverter.ToInt32(value, 0));
                Versions upgradeVersions = new Versions();
                // Safe matches no case and falls through to the current-version check, while the
                // other three states each map to a blocking WellState.
                switch (upgradeVersions.GetVersionState(wellVersion))
                {
                    case VersionState.Disallowed:
                        return WellState.DisallowedOldVersion;
                    case VersionState.Future:
                        return WellState.NewerVersion;
                    case VersionState.Unsafe:
                        return WellState.DisallowedUnsafeVersion;
                }

                // e.g. a Safe version equal to the current one is UpToDate, and an older Safe
                // version is Upgradable.
                if (upgradeVersions.IsCurrentVersion(wellVersion))
                {
                    return WellState.UpToDate;
                }

                return WellState.Upgradable;
            }
            else
            {
                wellVersion = new Version();
                return WellState.NoVersion;
            }
        }

        public static WellState GetWellStateFromSecurity(string path, IDatabaseSession session)
        {
            // A well with no WellSecurity object has no restriction and counts as writable.
            byte[] value = ProjectManager.Instance.GetMiscObject(session, "WellSecurity");
            if (value != null)
            {
                TbinObj buffer = new TbinObj();
                // Wraps the raw bytes in a TbinObj so TWellSecurity can parse them together with
                // the database path.
                buffer.SetObj(value, value.Length);

                TWellSecurity security = TWellSecurity.ReadFromDataFile(path, buffer);
                // Only Write access passes, and any other level gives NoWriteAccess.
                if (security.GetCurrentUsersAccessLevel() != AppConstants.Well.WellAccessLevel.Write)
                {
                    return WellState.NoWriteAccess;
                }
            }

            return WellState.Upgradable;
        }

        /// <summary>
        /// Maps each blocking state to a loading error; UpToDate is only logged and not counted as
        /// an error, and Upgradable has no case.
        /// </summary>
        private void ReportWellStateError(IWell Well, WellState state, Version wellVersion)
        {
            switch (state)
            {
                case WellState.TimedOut:
                    ReportLoadingError("Could not load Well {0}, the file is in use, possibly by another " + IpResources.ApplicationShortName + " user", Well.DatabaseNumber);
                    break;
                case WellState.NoWriteAccess:
                    ReportLoadingError("Could not upgrade Well {0}, it's security denies write permission for this user", Well.DatabaseNumber);
                    break;
                case WellState.NoVersion:
                    ReportLoadingError("Could not load Well {0}, it does not appear to be a valid " + IpResources.ApplicationShortName + " well file", Well.DatabaseNumber);
                    break;
                case WellState.DisallowedOldVersion:
                // Unsafe versions share the old-format message, which shows major and minor, e.g.
                // "version 3.2".
                case WellState.DisallowedUnsafeVersion:
                    Versions upgradeVersions = new Versions();
                    ReportLoadingError("Could not upgrade Well {0}, it is in an old format (version {1}.{2}) which cannot be upgraded using this tool", Well.DatabaseNumber, wellVersion.Major, wellVersion.Minor);
                    break;
                case WellState.NewerVersion:
                    ReportLoadingError("Could not load Well {0}, it has been used in a newer version of " + IpResources.ApplicationShortName + " than the version you have", Well.DatabaseNumber);
                    break;
                case WellState.UpToDate:
                    Log.WellUpToDate(Database.Path, Well.DatabaseNumber, Well.Identity.WellName);
                    break;
            }
        }

        private bool WasWellLoadedAsACopy(IWell well)
        {
            return (well.WellStatus == WellStatus.Copy);
        }

        /// <summary>
        /// Keeps the trimmed text before the first '!'; since empty entries are dropped, "Locked by
        /// admin! Retry?" gives "Locked by admin" and "!Locked" gives "Locked".
        /// </summary>
        private string StripInteractionFromMessage(string message)
        {
            if (message.Contains("!"))
            {
                string[] split = message.Split(new char[] { '!' }, StringSplitOptions.RemoveEmptyEntries);
                return split[0].Trim();
            }

            return message;
        }

        #region Report Errors

        /// <summary>
        /// Formats the message into an Exception so formatted messages and caught exceptions are
        /// recorded the same way.
        /// </summary>
        private void ReportLoadingError(string message, params object[] args)
        {
            ReportLoadingError(new Exception(string.Format(message, args)));
        }

        private void ReportLoadingError(Exception exception)
        {
            Progress.RecordWellError(Well.DatabaseNumber, Well.Identity.WellName, exception);
            Log.ErrorLoadingWell(Database.Path, Well.DatabaseNumber, Well.Identity.WellName, exception);
        }

        private void ReportSavingError(string message, params object[] args)
        {
            ReportSavingError(new Exception(string.Format(message, args)));
        }

        /// <summary>
        /// Same recording as a loading error, but logged as a saving error.
        /// </summary>
        private void ReportSavingError(Exception exception)
        {
            Progress.RecordWellError(Well.DatabaseNumber, Well.Identity.WellName, exception);
            Log.ErrorSavingWell(Database.Path, Well.DatabaseNumber, Well.Identity.WellName, exception);
        }

        /// <summary>
        /// Takes a plain message with no formatting, since the text comes from the locking check.
        /// </summary>
        private void ReportLockingError(string message)
        {
            Exception exception = new Exception(message);
            Progress.RecordWellError(Well.DatabaseNumber, Well.Identity.WellName, exception);
            Log.ErrorLockingWell(Database.Path, Well.DatabaseNumber, Well.Identity.WellName, exception);
        }

        #endregion
    }
}
