using System;

// The application's shared constants: each class groups the enums and values of one area, and the
// callers name them as AppConstants.<Area>.<Member>.
namespace AppConstants
{
    public static class Well
    {
        /// <summary>Why a well is locked; the reason is written into the well's lock.</summary>
        public enum LockType
        {
            Open,
            Save
        }

        /// <summary>What the current user may do with a well, from its security record.</summary>
        public enum WellAccessLevel
        {
            None,
            Read,
            Write
        }

        /// <summary>What names a well to the user (its primary well identifier).</summary>
        public enum WellIdentifier
        {
            WellName,
            Uwi,
            Api
        }
    }

    public static class Database
    {
        /// <summary>What a queued slot operation changes.</summary>
        public enum TransactionType
        {
            Modify,
            Delete
        }

        /// <summary>How a database session opens its well.</summary>
        [Flags]
        public enum AccessOptions
        {
            None = 0,
            ReadOnly = 1
        }
    }

    public static class Kingdom
    {
        /// <summary>True only in the build branded for the Kingdom link; this build is not.</summary>
        public static bool IsKingdom
        {
            get { return false; }
        }
    }
}
