using System;

namespace GARRALIN.Kingdom.WellQuery.Models
{
    /// <summary>
    /// Shared sentinel values that stand for "no value" in stored well data, plus fixed names and
    /// ids compared against elsewhere.
    /// </summary>
    public static class KingdomConstants
    {
        // NOTICE: DO NOT CHANGE THE NULL INT VALUE AS IT WILL COREUPT SAVED DATA.
        public const int NullInt = -100000000;

        // NOTICE: DO NOT CHANGE THE NULL DOUBLE VALUE AS IT WILL COREUPT SAVED DATA.
        public const double NullDouble = -1e34;

        // The database for Well Master may use null terminated string
        // That means trailing contents are lost from AccessString property.
        // Therefore, we need to invalidate the string by adding null terminator and
        // any trailing strings are ignored by property accessor.
        // This definition is from CallemexString.h in the Kingdom SDK.
        public const string NullTerminatingString = "\0";

        // The Kingdom executable process name
        public const string KingdomProcessName = "Kingdom";

        /// <summary>
        /// Marks an invalid id or index in Kingdom data, distinct from InvalidPickId below, which
        /// uses zero.
        /// </summary>
        public const int KingdomInvalid = -1;
        public const int InvalidPickId = 0;

        // This is the name of the Author who made the Range Query Sets you get when initially downloading Kingdom.
        public const string PublicAuthorName = "Public";

        /// <summary>
        /// A static field rather than a const because DateTime cannot be const; it is writable, so
        /// assigning it changes the null date for every caller.
        /// </summary>
        public static DateTime NullDateTime = new DateTime(1900, 1, 1);
    }
}
