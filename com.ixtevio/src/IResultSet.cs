/*
 * Cursor over query results: next advances record by record, and typed getters read the current
 * record's columns by index or by name. The seven scalar types and their array forms match those
 * of IQueryQualifier. Metadata calls report the column count, names and types, and close releases
 * resources. A typical read is a while loop on next, with column reads inside it, followed by
 * close once the loop ends.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	[Description("Provides access to results from a query.\nThis includes the actual data returned by select queries or a count for count queries as well as insert, update, or delete queries.")]
	public interface IResultSet {
		/// <summary>
		/// Drive reading with a loop on this result; once it returns false, stop reading values and
		/// call close.
		/// </summary>
		[Description("Proceeds to the next record. Returns false if no more record.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool next();

		/// <summary>
		/// Index getters take an int; findColumn turns a name into that index once, so a loop over
		/// many records can reuse the index instead of the name.
		/// </summary>
		[Description("Returns the boolean value of a column specified by column index.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool getBooleanByColumnIndex([Description("Index of the requested column.")] int columnIndex);

		[Description("Returns the double value of a column specified by column index.")]
		double getDoubleByColumnIndex(int columnIndex);

		[Description("Returns the float value of a column specified by column index.")]
		float getFloatByColumnIndex(int columnIndex);

		[Description("Returns the long value of a column specified by column index.")]
		int getLongByColumnIndex(int columnIndex);

		[Description("Returns the point value of a column specified by column index.")]
		CoordPoint getPointByColumnIndex(int columnIndex);

		[Description("Returns the string value of a column specified by column index.")]
		string getStringByColumnIndex(int columnIndex);

		[Description("Returns the unsigned long value of a column specified by column index.")]
		uint getULongByColumnIndex(int columnIndex);

		/// <summary>
		/// Seq getters return arrays of the named element type, matching IQueryQualifier's Seq
		/// setters.
		/// </summary>
		[Description("Returns the boolean values of a column specified by column index.")]
		bool[] getBooleanSeqByColumnIndex(int columnIndex);

		[Description("Returns the double values of a column specified by column index.")]
		double[] getDoubleSeqByColumnIndex(int columnIndex);

		[Description("Returns the float values of a column specified by column index.")]
		float[] getFloatSeqByColumnIndex(int columnIndex);

		[Description("Returns the long values of a column specified by column index.")]
		int[] getLongSeqByColumnIndex(int columnIndex);

		[Description("Returns the point values of a column specified by column index.")]
		CoordPoint[] getPointSeqByColumnIndex(int columnIndex);

		[Description("Returns the string values of a column specified by column index.")]
		string[] getStringSeqByColumnIndex(int columnIndex);

		[Description("Returns the unsigned long values of a column specified by column index.")]
		uint[] getULongSeqByColumnIndex(int columnIndex);

		/// <summary>
		/// Name-based getters mirror the index-based ones type for type, so either form reads the
		/// same column.
		/// </summary>
		[Description("Returns the boolean value of a column specified by column name.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool getBooleanByColumnName(string columnName);

		[Description("Returns the double value of a column specified by column name.")]
		double getDoubleByColumnName(string columnName);

		[Description("Returns the float value of a column specified by column name.")]
		float getFloatByColumnName(string columnName);

		[Description("Returns the long value of a column specified by column name.")]
		int getLongByColumnName(string columnName);

		[Description("Returns the point value of a column specified by column name.")]
		CoordPoint getPointByColumnName(string columnName);

		[Description("Returns the string value of a column specified by column name.")]
		string getStringByColumnName(string columnName);

		[Description("Returns the unsigned long value of a column specified by column name.")]
		uint getULongByColumnName(string columnName);

		[Description("Returns the boolean values of a column specified by column name.")]
		bool[] getBooleanSeqByColumnName(string columnName);

		[Description("Returns the double values of a column specified by column name.")]
		double[] getDoubleSeqByColumnName(string columnName);

		[Description("Returns the float values of a column specified by column name.")]
		float[] getFloatSeqByColumnName(string columnName);

		[Description("Returns the long values of a column specified by column name.")]
		int[] getLongSeqByColumnName(string columnName);

		[Description("Returns the point values of a column specified by column name.")]
		CoordPoint[] getPointSeqByColumnName(string columnName);

		[Description("Returns the string values of a column specified by column name.")]
		string[] getStringSeqByColumnName(string columnName);

		[Description("Returns the unsigned long values of a column specified by column name.")]
		uint[] getULongSeqByColumnName(string columnName);

		[Description("Returns the string values of a column specified by column name.")]
		string getStringValueByColumnIndex(int columnIndex);

		/// <summary>
		/// getColumnTypeByColumnIndex gives a ColumnType value, while
		/// getColumnTypeNameByColumnIndex gives the type name as text.
		/// </summary>
		[Description("Returns the (data) type of a column specified by column index.")]
		ColumnType getColumnTypeByColumnIndex(int columnIndex);

		[Description("Returns the (data) type name of a column specified by column name.")]
		string getColumnTypeNameByColumnIndex(int columnIndex);

		/// <summary>
		/// A string read of any column lets a caller display values without first checking the
		/// column type.
		/// </summary>
		[Description("Returns the value (as a string) of a column specified by column name.")]
		string getStringValueByColumnName(string columnName);

		[Description("Returns the (data) type of a column specified by column name.")]
		ColumnType getColumnTypeByColumnName(string columnName);

		[Description("Returns the (data) type name of a column specified by column name.")]
		string getColumnTypeNameByColumnName(string columnName);

		/// <summary>
		/// Returns the int index that the ByColumnIndex getters take.
		/// </summary>
		[Description("Returns the index of a column specified by column name.")]
		int findColumn(string columnName);

		[Description("Returns the count of the ResultSet.")]
		int getCount();

		[Description("Returns the number of columns in the ResultSet.")]
		int getNumColumns();

		[Description("Returns the column names in the ResultSet.")]
		string[] getColumnNames();

		/// <summary>
		/// Column types come back as plain int codes here, not as the ColumnType values
		/// getColumnTypeByColumnIndex returns; getColumnTypeNames gives readable names.
		/// </summary>
		[Description("Returns the (data) types of the columns in the ResultSet.")]
		int[] getColumnTypes();

		[Description("Returns the names of the (data) types of the columns in the ResultSet.")]
		string[] getColumnTypeNames();

		/// <summary>
		/// Call this once reading is finished, including when the loop stops early or an exception
		/// interrupts it, for example in a finally block.
		/// </summary>
		[Description("Closes the ResultSet. Releases resources associated with the ResultSet.")]
		void close();
	}
}
