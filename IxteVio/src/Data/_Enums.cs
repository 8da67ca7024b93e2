/*
 * Defines enumerations shared by the data layer: attribute changeability, the value types used in
 * database requests, and the types of configuration parameters.
 */
using System;

namespace IxteVio.Data
{
    /// <summary>
    /// Stored as ushort. CHANGEABLE is 0 and is therefore the default value of the type.
    /// </summary>
    public enum Changeability :
        ushort
    {
        CHANGEABLE,
        READONLY,
        WRITEONCE,
    }

    /// <summary>
    /// Data types used from Ospdb service request.
    /// </summary>
    public enum GalriniaDbType
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so inserting one shifts the numeric
        /// value of every later member.
        /// </summary>
        Boolean,
        BooleanArray, 
        SByte,
        SbyteArray,
        Char,
        Color,
        CoordinateReferenceSystem,
        DataKey,
        DataKeyArray,
        Date,
        DateTime,
        Double,
        DoubleArray,
        DoubleQuantity,
        DoubleQuantitySeries,
        Float,
        FloatArray,
        FloatQuantity,
        FloatQuantitySeries,
        Geometry,
        Int16,
        Int16Array,
        Int32,
        Int32Array,
        Int64,
        Int64Array,
        Null,
        Object,
        String,
        StringArray,
        Time,
        Unit
    }

    /// <summary>
    /// Also ushort-based. BOOLEAN is 0 and is therefore the default.
    /// </summary>
    public enum ParameterType :
        ushort
    {
        BOOLEAN,
        COORDINATE_SYSTEM,
        DB_URL,
        DIRECTORY_PATH,
        FILE_PATH,
        INTEGER,
        LICENSE_PATH,
        PASSWORD,
        STRING,
    }
}
