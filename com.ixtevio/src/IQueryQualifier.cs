/*
 * Holds one named query qualifier whose value is set and read through typed pairs: seven scalar
 * types and their array forms, with getQualifierType reporting which type it holds. A reader that
 * does not know the type can call getQualifierType first and then the matching getter.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;


	[Description("Holds information about a query qualifier.")]
	public interface IQueryQualifier {
		[Description("Returns the name of the query qualifier.")]
		string getName();

		/// <summary>
		/// The scalar boolean crosses interop as a single byte, both here and in getBoolean.
		/// </summary>
		[Description("Sets the query qualifier with a boolean value.")]
		void setBoolean([MarshalAs(UnmanagedType.U1)] bool value);

		[Description("Sets the query qualifier with a float value.")]
		void setFloat(float value);

		[Description("Set the query qualifier with a double value.")]
		void setDouble(double value);

		/// <summary>
		/// In these names long is a 32-bit value: the parameter is int, and the unsigned variants
		/// use uint.
		/// </summary>
		[Description("Set the query qualifier with a long value.")]
		void setLong(int value);

		[Description("Set the query qualifier with a string value.")]
		void setString(string value);

		/// <summary>
		/// Points travel as CoordPoint objects, the same type IResultSet returns for point columns.
		/// </summary>
		[Description("Set the query qualifier object with a coordinate point value.")]
		void setPoint(CoordPoint value);

		[Description("Set the query qualifier with an unsigned long value.")]
		void setULong(uint value);

		/// <summary>
		/// Each Seq setter takes a whole array as the value and pairs with the Seq getter of the
		/// same element type.
		/// </summary>
		[Description("Set the query qualifier with a boolean array ")]
		void setBooleanSeq(bool[] value);

		[Description("Set the query qualifier with a double array ")]
		void setDoubleSeq(double[] value);

		[Description("Set the query qualifier with a float ")]
		void setFloatSeq(float[] value);

		[Description("Set the query qualifier with a long array ")]
		void setLongSeq(int[] value);

		[Description("Set the query qualifier with a coordinate array ")]
		void setPointSeq(CoordPoint[] value);

		[Description("Set the query qualifier with a string array ")]
		void setStringSeq(string[] value);

		[Description("Set the query qualifier with a unsigned long array ")]
		void setULongSeq(uint[] value);

		[Description("Retrieve the boolean ")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool getBoolean();

		[Description("Retrieve the float ")]
		float getFloat();

		[Description("Retrieve the double ")]
		double getDouble();

		[Description("Retrieve the long ")]
		int getLong();

		[Description("Retrieve the coordinate point ")]
		CoordPoint getPoint();

		[Description("Retrieve the string ")]
		string getString();

		[Description("Retrieve the unsigned long ")]
		uint getULong();

		[Description("Retrieve the boolean array ")]
		bool[] getBooleanSeq();

		[Description("Retrieve the double array ")]
		double[] getDoubleSeq();

		[Description("Retrieve the float array ")]
		float[] getFloatSeq();

		[Description("Retrieve the long array ")]
		int[] getLongSeq();

		[Description("Retrieve the point array ")]
		CoordPoint[] getPointSeq();

		[Description("Retrieve the string array ")]
		string[] getStringSeq();

		[Description("Retrieve the unsigned long array ")]
		uint[] getULongSeq();

		/// <summary>
		/// Returns a ColumnType, the same type IResultSet uses to describe columns.
		/// </summary>
		[Description("Retrieve the datatype of qualifier ")]
		ColumnType getQualifierType();
	}
}
