/*
 * Converts between the GalriniaDbType and GalriniaTypes enumerations for database parameters. The
 * public static methods on the abstract parameter base pass each request to a private nested class
 * that holds one lookup table per direction. Both tables are filled once in that class's static
 * constructor, before the first lookup, and are only read after that. A value missing from a table
 * falls back to the Object/OTHER pair, and derived parameter classes supply the storage for the
 * GalriniaDbType property.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace IxteVio.Data
{
    /// <summary>
    /// A DbParameter base class that converts between GalriniaDbType and GalriniaTypes through a pair
    /// of lookup tables.
    /// </summary>
    public abstract class GalriniaDbParameter : DbParameter
    {
        /// <summary>
        /// Maps a Galrinia type to a database type. For example, GalriniaTypes.TIMESTAMP comes back
        /// as GalriniaDbType.DateTime, and a type absent from the table comes back as
        /// GalriniaDbType.Object.
        /// </summary>
        public static GalriniaDbType GetGalriniaDbType(GalriniaTypes galriniaType)
        {
            // The first call into GalriniaTypeMap runs its static constructor. If that constructor
            // threw, this call fails with a TypeInitializationException instead of returning a
            // result.
            return GalriniaTypeMap.GetDbType(galriniaType);
        }

        /// <summary>
        /// Maps the other way: GalriniaDbType.String gives GalriniaTypes.VARCHAR, and an unlisted
        /// database type gives GalriniaTypes.OTHER.
        /// </summary>
        public static GalriniaTypes GetGalriniaTypes(GalriniaDbType dbType)
        {
            return GalriniaTypeMap.GetGalriniaType(dbType);
        }

        /// <summary>
        /// Protected, so instances exist only through derived parameter classes.
        /// </summary>
        protected GalriniaDbParameter()
        {}

        /// <summary>
        /// Abstract, so each derived class decides how the database type is stored; the static
        /// methods above translate it to and from GalriniaTypes.
        /// </summary>
        public abstract GalriniaDbType GalriniaDbType { get; set;  }

        /// <summary>
        /// Nested and private, so the tables can be reached only through the two static methods of
        /// the outer class.
        /// </summary>
        private class GalriniaTypeMap 
        {

            /// <summary>
            /// There are two tables, one for each direction, and they have to be kept as exact
            /// inverses of each other. When a type is added to only one of them, a value converted
            /// there and back comes out as a different type.
            /// </summary>
            private static readonly Dictionary<GalriniaDbType, GalriniaTypes> DB_TYPES_MAP;
            /// <summary>
            /// Keyed the other way round, by GalriniaTypes, so each direction needs only one
            /// dictionary lookup.
            /// </summary>
            private static readonly Dictionary<GalriniaTypes, GalriniaDbType> GALRINIA_TYPES_MAP;

            /// <summary>
            /// Every key may be added only once. A duplicate entry makes Add throw in this static
            /// constructor, which leaves the whole nested type unusable.
            /// </summary>
            static GalriniaTypeMap()
            {
                // Each table holds 32 pairs. The second block lists its pairs in the same order as
                // this one, so the inverse rule can be checked by reading the two blocks side by
                // side.
                DB_TYPES_MAP = new Dictionary<GalriniaDbType, GalriniaTypes>();
                DB_TYPES_MAP.Add(GalriniaDbType.Boolean, GalriniaTypes.BOOLEAN);
                DB_TYPES_MAP.Add(GalriniaDbType.BooleanArray, GalriniaTypes.BOOLEAN_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Char, GalriniaTypes.CHAR);
                DB_TYPES_MAP.Add(GalriniaDbType.Color, GalriniaTypes.COLOR);
                DB_TYPES_MAP.Add(GalriniaDbType.CoordinateReferenceSystem, GalriniaTypes.COORDINATE_REFERENCE_SYSTEM);
                DB_TYPES_MAP.Add(GalriniaDbType.DataKey, GalriniaTypes.DATAKEY);
                DB_TYPES_MAP.Add(GalriniaDbType.DataKeyArray, GalriniaTypes.DATAKEY_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Date, GalriniaTypes.DATE);
                // Several pairs have names that differ: DateTime goes with TIMESTAMP here, and
                // below Int16 goes with SMALLINT, SByte with TINYINT and String with VARCHAR.
                // Matching the two enumerations by name alone gives the wrong pairs.
                DB_TYPES_MAP.Add(GalriniaDbType.DateTime, GalriniaTypes.TIMESTAMP);
                DB_TYPES_MAP.Add(GalriniaDbType.Double, GalriniaTypes.DOUBLE);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleArray, GalriniaTypes.DOUBLE_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleQuantity, GalriniaTypes.DOUBLE_QUANTITY);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleQuantitySeries, GalriniaTypes.DOUBLE_QUANTITY_SERIES);
                DB_TYPES_MAP.Add(GalriniaDbType.Float, GalriniaTypes.FLOAT);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatArray, GalriniaTypes.FLOAT_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatQuantity, GalriniaTypes.FLOAT_QUANTITY);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatQuantitySeries, GalriniaTypes.FLOAT_QUANTITY_SERIES);
                DB_TYPES_MAP.Add(GalriniaDbType.Geometry, GalriniaTypes.GEOMETRY);
                DB_TYPES_MAP.Add(GalriniaDbType.Int16, GalriniaTypes.SMALLINT);
                DB_TYPES_MAP.Add(GalriniaDbType.Int16Array, GalriniaTypes.SMALLINT_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Int32, GalriniaTypes.INTEGER);
                DB_TYPES_MAP.Add(GalriniaDbType.Int32Array, GalriniaTypes.INTEGER_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Int64, GalriniaTypes.BIGINT);
                DB_TYPES_MAP.Add(GalriniaDbType.Int64Array, GalriniaTypes.BIGINT_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Null, GalriniaTypes.NULL);
                // Object and OTHER are also the two fallback values, so this pair must stay in
                // both tables. With it, an unknown value in either direction ends on Object/OTHER
                // after one round trip.
                DB_TYPES_MAP.Add(GalriniaDbType.Object, GalriniaTypes.OTHER);
                DB_TYPES_MAP.Add(GalriniaDbType.SByte, GalriniaTypes.TINYINT);
                DB_TYPES_MAP.Add(GalriniaDbType.SbyteArray, GalriniaTypes.TINYINT_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.String, GalriniaTypes.VARCHAR);
                DB_TYPES_MAP.Add(GalriniaDbType.StringArray, GalriniaTypes.STRING_ARRAY);
                DB_TYPES_MAP.Add(GalriniaDbType.Time, GalriniaTypes.TIME);
                DB_TYPES_MAP.Add(GalriniaDbType.Unit, GalriniaTypes.UNIT);

                // Mirror of the block above, pair for pair.
                GALRINIA_TYPES_MAP = new Dictionary<GalriniaTypes,GalriniaDbType>();
            	GALRINIA_TYPES_MAP.Add(GalriniaTypes.BOOLEAN, GalriniaDbType.Boolean);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.BOOLEAN_ARRAY, GalriniaDbType.BooleanArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.CHAR, GalriniaDbType.Char);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.COLOR, GalriniaDbType.Color);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.COORDINATE_REFERENCE_SYSTEM, GalriniaDbType.CoordinateReferenceSystem);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DATAKEY, GalriniaDbType.DataKey);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DATAKEY_ARRAY, GalriniaDbType.DataKeyArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DATE, GalriniaDbType.Date);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.TIMESTAMP, GalriniaDbType.DateTime);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DOUBLE, GalriniaDbType.Double);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DOUBLE_ARRAY, GalriniaDbType.DoubleArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DOUBLE_QUANTITY, GalriniaDbType.DoubleQuantity);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DOUBLE_QUANTITY_SERIES, GalriniaDbType.DoubleQuantitySeries);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FLOAT, GalriniaDbType.Float);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FLOAT_ARRAY, GalriniaDbType.FloatArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FLOAT_QUANTITY, GalriniaDbType.FloatQuantity);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FLOAT_QUANTITY_SERIES, GalriniaDbType.FloatQuantitySeries);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.GEOMETRY, GalriniaDbType.Geometry);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.SMALLINT, GalriniaDbType.Int16);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.SMALLINT_ARRAY, GalriniaDbType.Int16Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.INTEGER, GalriniaDbType.Int32);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.INTEGER_ARRAY, GalriniaDbType.Int32Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.BIGINT, GalriniaDbType.Int64);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.BIGINT_ARRAY, GalriniaDbType.Int64Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.NULL, GalriniaDbType.Null);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.OTHER, GalriniaDbType.Object);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.TINYINT, GalriniaDbType.SByte);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.TINYINT_ARRAY, GalriniaDbType.SbyteArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.VARCHAR, GalriniaDbType.String);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.STRING_ARRAY, GalriniaDbType.StringArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.TIME, GalriniaDbType.Time);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.UNIT, GalriniaDbType.Unit);
            }

            /// <summary>
            /// Private constructor; the class is used only through its static members.
            /// </summary>
            private GalriniaTypeMap() {}

            /// <summary>
            /// A database type that is not in the table is returned as GalriniaTypes.OTHER.
            /// </summary>
            public static GalriniaTypes GetGalriniaType(GalriniaDbType dbType)
            {
                // ContainsKey is checked first because the Dictionary indexer throws
                // KeyNotFoundException for an absent key.
                return DB_TYPES_MAP.ContainsKey(dbType) ? DB_TYPES_MAP[dbType] : GalriniaTypes.OTHER;
            }

            /// <summary>
            /// A Galrinia type that is not in the table (BULK_DATA, BLOB, CLOB) falls back to
            /// GalriniaDbType.Object. Because of this, GetGalriniaType(GetDbType(x)) does not always
            /// return x.
            /// </summary>
            public static GalriniaDbType GetDbType(GalriniaTypes galriniaType)
            {
                // Same guard as GetGalriniaType. For example, GalriniaTypes.OTHER gives Object and
                // Object maps back to OTHER, so OTHER survives a round trip, while types absent
                // from this table do not.
                return GALRINIA_TYPES_MAP.ContainsKey(galriniaType) ? GALRINIA_TYPES_MAP[galriniaType] : GalriniaDbType.Object;
            }
        }
    }
}
