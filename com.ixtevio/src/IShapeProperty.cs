/*
 * Declares the settable attributes of one property evaluated on a BaseShape: its unique name, its
 * type string, its native unit and data type, the value that marks missing samples, and a color
 * that some stores ignore.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("ShapeProperty is some attribute evaluated on a BaseShape.")]
	public interface IShapeProperty
	{

		#region Methods

		#endregion

		#region Instance Fields

		[Description("Name of the property.  Property names are unique within a BaseShape.")]
		String name { get; set; }
		/// <summary>
		/// Type strings are mapped to data-store strings by the Reference Value Service, so use the
		/// IxteVio names here.
		/// </summary>
		[Description("Property type, such as amplitude, thickness, etc.  The Reference Value Serviceis used to map between the IxteVio property type strings and the strings from the different data stores.")]
		String type { get; set; }
		[Description("Native unit of the property.")]
		Unit dataUnit { get; set; }
		[Description("Identifies the native data type of the property.")]
		DataType dataType { get; set; }
		/// <summary>
		/// Typed as Double whatever dataType says, so samples are compared against it as doubles.
		/// </summary>
		[Description("Identifies the value to use to represent a null value.")]
		Double nullValue { get; set; }
		[Description("Color.  Some data stores may not support this attribute.")]
		Color color { get; set; }

		#endregion
	}
}
