using System;
using IxteVio;
using IxteVio.Carto;
using IxteVio.Unit;
using IxteVio.Data;

namespace IxteVio
{
    /// <summary>
    /// Object that represents the IxteVioTypes types defined in the metamodel.
    /// <p>
    /// This enum has been slightly abstracted from the exact metamodel definitions and is meant to help
    /// abstract the process of retrieving metadata regarding what data types might be located within a
    /// given bulk file.  It is used only by the adapter in which that file resides.
    /// </summary>
    public enum GalriniaTypes : ushort
    {
        BIGINT,
        BIGINT_ARRAY,
        BOOLEAN,
        BOOLEAN_ARRAY,
        BULK_DATA,
        CHAR,
        COLOR,
        GEOMETRY,
        COORDINATE_REFERENCE_SYSTEM,
        DATAKEY,
        DATAKEY_ARRAY,
        DATE,
        DOUBLE,
        DOUBLE_ARRAY,
        DOUBLE_QUANTITY,
        DOUBLE_QUANTITY_SERIES,
        FLOAT,
        FLOAT_ARRAY,
        FLOAT_QUANTITY,
        FLOAT_QUANTITY_SERIES,
        INTEGER,
        INTEGER_ARRAY,
        NULL,
        OTHER,
        SMALLINT,
        SMALLINT_ARRAY,
        STRING_ARRAY,
        TIME,
        TIMESTAMP,
        TINYINT,
        TINYINT_ARRAY,
        UNIT,
        VARCHAR,
        /// <summary>
        /// BLOB and CLOB come after VARCHAR, so new members must be appended at the end to keep
        /// existing values stable.
        /// </summary>
        BLOB,
        CLOB
    }
}
