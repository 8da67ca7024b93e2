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
        public static GalriniaDbType GetGalriniaDbType(GalriniaTypes galriniaType)
        {
            return GalriniaTypeMap.GetDbType(galriniaType);
        }

        public static GalriniaTypes GetGalriniaTypes(GalriniaDbType dbType)
        {
            return GalriniaTypeMap.GetGalriniaType(dbType);
        }

        protected GalriniaDbParameter()
        {}

        public abstract GalriniaDbType GalriniaDbType { get; set;  }

        private class GalriniaTypeMap 
        {

            /// <summary>
            /// There are two tables, one for each direction, and they have to be kept as exact
            /// inverses of each other. When a type is added to only one of them, a value converted
            /// there and back comes out as a different type.
            /// </summary>
            private static readonly Dictionary<GalriniaDbType, GalriniaTypes> DB_TYPES_MAP;
            private static readonly Dictionary<GalriniaTypes, GalriniaDbType> GALRINIA_TYPES_MAP;

            /// <summary>
            /// Every key may be added only once. A duplicate entry makes Add throw in this static
            /// constructor, which leaves the whole nested type unusable.
            /// </summary>
            static GalriniaTypeMap()
            {
                DB_TYPES_MAP = new Dictionary<GalriniaDbType, GalriniaTypes>();
                DB_TYPES_MAP.Add(GalriniaDbType.Boolean, GalriniaTypes.BooleanSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.BooleanArray, GalriniaTypes.BooleanArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Char, GalriniaTypes.CharSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Color, GalriniaTypes.ColorSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.CoordinateReferenceSystem, GalriniaTypes.CoordinateReferenceSystemSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.DataKey, GalriniaTypes.IntegerKey);
                DB_TYPES_MAP.Add(GalriniaDbType.DataKeyArray, GalriniaTypes.IntegerKeyArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Date, GalriniaTypes.DateSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.DateTime, GalriniaTypes.DateTimeSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Double, GalriniaTypes.DoubleSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleArray, GalriniaTypes.DoubleArray);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleQuantity, GalriniaTypes.DoubleQuantitySingle);
                DB_TYPES_MAP.Add(GalriniaDbType.DoubleQuantitySeries, GalriniaTypes.DoubleQuantitySeries);
                DB_TYPES_MAP.Add(GalriniaDbType.Float, GalriniaTypes.FloatSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatArray, GalriniaTypes.FloatArray);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatQuantity, GalriniaTypes.FloatQuantitySingle);
                DB_TYPES_MAP.Add(GalriniaDbType.FloatQuantitySeries, GalriniaTypes.FloatQuantitySeries);
                DB_TYPES_MAP.Add(GalriniaDbType.Geometry, GalriniaTypes.GeometrySingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Int16, GalriniaTypes.ShortSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Int16Array, GalriniaTypes.ShortArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Int32, GalriniaTypes.IntegerSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Int32Array, GalriniaTypes.IntegerArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Int64, GalriniaTypes.LongSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Int64Array, GalriniaTypes.LongArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Null, GalriniaTypes.Null);
                DB_TYPES_MAP.Add(GalriniaDbType.Object, GalriniaTypes.Object);
                DB_TYPES_MAP.Add(GalriniaDbType.SByte, GalriniaTypes.ByteSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.SbyteArray, GalriniaTypes.ByteArray);
                DB_TYPES_MAP.Add(GalriniaDbType.String, GalriniaTypes.StringSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.StringArray, GalriniaTypes.StringArray);
                DB_TYPES_MAP.Add(GalriniaDbType.Time, GalriniaTypes.TimeSingle);
                DB_TYPES_MAP.Add(GalriniaDbType.Unit, GalriniaTypes.UnitSingle);

                GALRINIA_TYPES_MAP = new Dictionary<GalriniaTypes,GalriniaDbType>();
            	GALRINIA_TYPES_MAP.Add(GalriniaTypes.BooleanSingle, GalriniaDbType.Boolean);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.BooleanArray, GalriniaDbType.BooleanArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.CharSingle, GalriniaDbType.Char);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.ColorSingle, GalriniaDbType.Color);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.CoordinateReferenceSystemSingle, GalriniaDbType.CoordinateReferenceSystem);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.IntegerKey, GalriniaDbType.DataKey);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.IntegerKeyArray, GalriniaDbType.DataKeyArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DateSingle, GalriniaDbType.Date);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DateTimeSingle, GalriniaDbType.DateTime);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DoubleSingle, GalriniaDbType.Double);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DoubleArray, GalriniaDbType.DoubleArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DoubleQuantitySingle, GalriniaDbType.DoubleQuantity);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.DoubleQuantitySeries, GalriniaDbType.DoubleQuantitySeries);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FloatSingle, GalriniaDbType.Float);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FloatArray, GalriniaDbType.FloatArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FloatQuantitySingle, GalriniaDbType.FloatQuantity);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.FloatQuantitySeries, GalriniaDbType.FloatQuantitySeries);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.GeometrySingle, GalriniaDbType.Geometry);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.ShortSingle, GalriniaDbType.Int16);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.ShortArray, GalriniaDbType.Int16Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.IntegerSingle, GalriniaDbType.Int32);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.IntegerArray, GalriniaDbType.Int32Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.LongSingle, GalriniaDbType.Int64);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.LongArray, GalriniaDbType.Int64Array);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.Null, GalriniaDbType.Null);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.Object, GalriniaDbType.Object);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.ByteSingle, GalriniaDbType.SByte);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.ByteArray, GalriniaDbType.SbyteArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.StringSingle, GalriniaDbType.String);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.StringArray, GalriniaDbType.StringArray);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.TimeSingle, GalriniaDbType.Time);
                GALRINIA_TYPES_MAP.Add(GalriniaTypes.UnitSingle, GalriniaDbType.Unit);
            }

            private GalriniaTypeMap() {}

            /// <summary>
            /// A database type that is not in the table is returned as GalriniaTypes.OTHER.
            /// </summary>
            public static GalriniaTypes GetGalriniaType(GalriniaDbType dbType)
            {
                return DB_TYPES_MAP.ContainsKey(dbType) ? DB_TYPES_MAP[dbType] : GalriniaTypes.OTHER;
            }

            /// <summary>
            /// A Galrinia type that is not in the table, including OTHER, falls back to
            /// GalriniaDbType.Object. Because of this, GetDbType(GetGalriniaType(x)) does not always
            /// return x.
            /// </summary>
            public static GalriniaDbType GetDbType(GalriniaTypes galriniaType)
            {
                return GALRINIA_TYPES_MAP.ContainsKey(galriniaType) ? GALRINIA_TYPES_MAP[galriniaType] : GalriniaDbType.Object;
            }
        }
    }
}
