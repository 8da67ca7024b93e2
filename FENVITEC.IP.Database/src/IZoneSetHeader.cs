/*
 * Read-only header of a zone set: its ID, type strings, names, creation date as a value and as a
 * string, and index units.
 */
using System;

namespace FENVITEC.IP.Database
{
    public interface IZoneSetHeader
    {
        int Id { get; }
        string Type { get; }
        string TypeAndIdentifier { get; }
        string DisplayName { get; }
        string MiscObjectName { get; }
        DateTime CreationDate { get; }
        string CreationDateString { get; }
        string TypeAndAssembly { get; }
        string IndexUnits { get; }
    }
}
