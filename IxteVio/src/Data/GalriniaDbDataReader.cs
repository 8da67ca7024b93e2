using System;
using System.Data.Common;
using System.Drawing;
using IxteVio.Carto;
using IxteVio.Data.Bulk;
using IxteVio.Data.Spatial;
using IxteVio.Unit;

namespace IxteVio.Data {
    /// <summary>
    /// Represents an IxteVio database data object reader. This interface provides
    /// the foward only, read only access to result set data.
    /// This class is used
    /// to manipulate and save data data values.  All this classes methods
    /// should be used when accessing
    /// IxteVio data types.  All Methods use an index referencing to the column
    /// of a specified data type in a prebuilt "select" sql statement.
    /// 
    /// Object of this type are created by IxteVio.DataCommand, or retrived from
    /// the GetData methods.  Helper classes can be instantited through the helper
    /// methods: IxteVio.CreateDataWriter(), IxteVio.CreateDataCommand(),
    /// and IxteVio.CreateQualifierList().
    /// 
    /// If creating an application with command line execution using IxteVio please
    /// take note that the IxteVio2 API should be call with the avaliablity of
    /// IxteVio4 API types. Explicit casting may be required related to this.
    /// </summary>
    ///
    public abstract class GalriniaDbDataReader : DbDataReader {

        /// <summary>
        /// Gets the IxteVio2 GalriniaDbCommand that created this data reader.
        /// </summary>
        ///
        public abstract GalriniaDbCommand GalriniaDbCommand { get; }

        /// <summary>
        /// Gets or sets the number of data records (objects) IxteVio "fetches" from the
        /// vendor/NX when quering results.
        ///
        /// Some DBU operations may require a larger or
        /// smaller size.  Please contact the DBUA for any additional information
        /// on a DBU operations fetch requirements.
        /// </summary>
        public abstract int FetchSize { get; set; }

        /// <summary>
        /// Every array getter reads the whole array stored in one column of the current row.
        /// </summary>
        public abstract bool[] GetBooleanArray(int columnIndex);

        /// <summary>
        /// Produces the IBulkData bulk data object for the speficied column values from the current result set.
        /// </summary>
        /// <param name="columnIndex">Index position of the column in the current result set.</param>
        /// <returns>IBulkData bulk data object.</returns>
        public abstract IBulkData GetBulkData(int columnIndex);

        /// <summary>
        /// Returns signed bytes, so stored values above 127 come back negative.
        /// </summary>
        public abstract sbyte[] GetByteArray(int columnIndex);

        /// <summary>
        /// Gets the Color object from the specified
        /// given data column.
        /// </summary>
        /// <param name="columnIndex">The index of the column to get the value from.</param>
        /// <returns>returns the Color
        /// at the given column index.</returns>
        public abstract Color GetColor(int columnIndex);

        /// <summary>
        ///  Gets the a Coordinate System Object (CRS) object from the specified
        ///  given data column.
        /// </summary>
        /// <param name="columnIndex">the index of the column to get the value from.</param>
        /// <returns>ICoordinateReferenceSystem the csr object at
        /// the given column index.</returns>
        public abstract ICoordinateReferenceSystem GetCoordinateReferenceSystem(int columnIndex);

        /// <summary>
        /// Gets the a DataKey object from the specified
        /// given data column.
        /// </summary>
        /// <param name="columnIndex">the index of the column to get the value from.</param>
        /// <returns>DataKey the DataKey object at
        /// the given column index.</returns>
        public abstract IDataKey GetDataKey(int columnIndex);

        /// <summary>
        /// Gets an array of DataKey object from the specified
        /// given data column.  The column contains the entire
        /// array of data keys.
        /// </summary>
        /// <param name="columnIndex">the index of the column to get the value from.</param>
        /// <returns>DataKey[] the DataKey object array at
        /// the given column index.</returns>
        public abstract IDataKey[] GetDataKeyArray(int columnIndex);

        /// <summary>
        /// As with the other getters, the column index refers to the position in the select
        /// statement that built this reader.
        /// </summary>
        public abstract double[] GetDoubleArray(int columnIndex);

        /// <summary>
        /// Quantity getters return the value together with its unit, so callers need no separate
        /// GetUnit call.
        /// </summary>
        public abstract DoubleQuantity GetDoubleQuantity(int columnIndex);

        public abstract DoubleQuantitySeries GetDoubleQuantitySeries(int columnIndex);

        public abstract float[] GetFloatArray(int columnIndex);

        public abstract FloatQuantity GetFloatQuantity(int columnIndex);

        public abstract FloatQuantitySeries GetFloatQuantitySeries(int columnIndex);

        /// <summary>
        /// Gets the IGeometry [which will be Coordinate, Multi Point, Poly Line, or Polygon]
        /// object from the given data column.
        ///
        /// Notes: Be sure to marshall the "Geom" to the proper type depending on the
        /// type of geometry needed.
        /// </summary>
        /// <param name="columnIndex">the index of the column to get the value from</param>
        /// <returns>IGeometry geometry at the given column index.</returns>
        public abstract IGeometry GetGeometry(int columnIndex);

        /// <summary>
        /// For a column of another element type, use the getter that matches it. Which conversions
        /// are allowed depends on the implementation.
        /// </summary>
        public abstract int[] GetIntArray(int columnIndex);

        public abstract long[] GetLongArray(int columnIndex);

        /// <summary>
        /// If the result set contains a column that was a reference to another data object,
        /// this method will return the instance of the GalriniaDataReader for all rows from
        /// that column. This only appplies to reference columns.
        ///
        /// <para>Further infomation: GalriniaDataReader is a wrapper to the implementation of the 
        /// vendor Net provider.</para>
        /// </summary>
        /// <param name="columnIndex">the index of the column to get the value from</param>
        /// <returns>GalriniaDataReader a data reader for the current row at the given column</returns>
        public abstract GalriniaDbDataReader GetGalriniaDbDataReader(int columnIndex);


        /// <summary>
        /// Like the other array getters, this is only meaningful after the reader has been moved to
        /// a row.
        /// </summary>
        public abstract short[] GetShortArray(int columnIndex);

        public abstract string[] GetStringArray(int columnIndex);

        /// <summary>
        /// Returns the unit stored in the column itself, not the unit of a neighbouring quantity
        /// column.
        /// </summary>
        public abstract IUnit GetUnit(int columnIndex);

    }
}
