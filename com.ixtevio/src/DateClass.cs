/*
 * Exposes the static Date factory methods through an instance class with no state of its own.
 * Callers that can only hold objects, such as COM clients that reach it through IDateClass, can
 * still create dates. Each method passes its argument unchanged to Date and returns Date's result.
 */
namespace com.ixtevio
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    using com.ixtevio;

    // DateFactory class.
    [ClassInterface(ClassInterfaceType.None), Description("Provides methods pertaining to the Date class.")]
    public class DateClass : IDateClass
    {
        [Description(
            "Constructs a Date object representing the current date/time in local time zone."
            )]
        virtual public Date getCurrentDate()
        {
            return Date.getCurrentDate();
        }

        [Description(
            "Constructs a Date object from provided date string in proper IxteVio format (e.g. '2002-05-19 10:41:00 CST').\nIt will return a null date object (isNullDate() returns true) in case an empty string is supplied as an input string.\n   @param str a proper IxteVio date string to be used to construct the Date object."
            )]
        virtual public Date fromString(string str)
        {
            // The string goes to Date.fromString as is, so all parsing and format checking happen
            // there.
            return Date.fromString(str);
        }
    }
}
