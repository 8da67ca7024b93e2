/*
 * Declares class-level access to the predefined unit groupings. Thirteen getters each return the
 * UnitMeasure for one kind of quantity, and thirteen read-only strings give the matching type
 * names. The getter and the constant for the same kind belong together, so a grouping's getType
 * result can be checked against the constant for its kind, such as velocityType for getVelocity.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("Provides methods related to the UnitMeasure class.")]
	public interface IUnitMeasureClass
	{

		#region Methods

		/// <summary>
		/// Each getter returns a whole grouping. Reach individual Unit objects through its
		/// getBaseUnit or getUnits.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Angle measures.\n@returns The UnitMeasure object representing Angle measures.")]
		UnitMeasure getAngle();
		/// <summary>
		/// Horizontal distance has its own grouping and type constant, separate from
		/// getVerticalDistance, so the two kinds of distance are fetched through different getters.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Horizontal Distance measures.\n@returns The UnitMeasure object representing Horizontal Distance measures.")]
		UnitMeasure getHorizontalDistance();
		[Description("Returns a UnitMeasure object representing Density measures.\n@returns The UnitMeasure object representing Density measures.")]
		UnitMeasure getDensity();
		[Description("Returns a UnitMeasure object representing Mass measures.\n@returns The UnitMeasure object representing Mass measures.")]
		UnitMeasure getMass();
		[Description("Returns a UnitMeasure object representing Porosity measures.\n@returns The UnitMeasure object representing Porosity measures.")]
		UnitMeasure getPorosity();
		[Description("Returns a UnitMeasure object representing Time measures.\n@returns The UnitMeasure object representing Time measures.")]
		UnitMeasure getTime();
		[Description("Returns a UnitMeasure object representing Volume measures.\n@returns The UnitMeasure object representing Volume measures.")]
		UnitMeasure getVolume();
		[Description("Returns a UnitMeasure object representing Area measures.\n@returns The UnitMeasure object representing Area measures.")]
		UnitMeasure getArea();
		/// <summary>
		/// Pairs with verticalDistanceType, not with horizontalDistanceType.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Vertical Distance measures.\n@returns The UnitMeasure object representing Vertical Distance measures.")]
		UnitMeasure getVerticalDistance();
		[Description("Returns a UnitMeasure object representing Frequency measures.\n@returns The UnitMeasure object representing Frequency measures.")]
		UnitMeasure getFrequency();
		[Description("Returns a UnitMeasure object representing Pressure measures.\n@returns The UnitMeasure object representing Pressure measures.")]
		UnitMeasure getPressure();
		[Description("Returns a UnitMeasure object representing Temperature measures.\n@returns The UnitMeasure object representing Temperature measures.")]
		UnitMeasure getTemperature();
		[Description("Returns a UnitMeasure object representing Velocity measures.\n@returns The UnitMeasure object representing Velocity measures.")]
		UnitMeasure getVelocity();
		#endregion

		#region Instance Fields

		/// <summary>
		/// The type names are get-only, unlike the settable record fields elsewhere in these
		/// interfaces, so callers read them but cannot change them.
		/// </summary>
		[Description("Constant to be used to define the Angle measure type.")]
		String angleType { get; }
		[Description("Constant to be used to define the Horizontal Distance measure type.")]
		String horizontalDistanceType { get; }
		[Description("Constant constant to be used to define the Denisty measure type.")]
		String densityType { get; }
		[Description("Constant to be used to define the Mass measure type.")]
		String massType { get; }
		[Description("Constant to be used to define the Porosity measure type.")]
		String porosityType { get; }
		[Description("Constant to be used to define the Time measure type.")]
		String timeType { get; }
		[Description("Constant to be used to define the Volume measure type.")]
		String volumeType { get; }
		[Description("Constant to be used to define the Area measure type.")]
		String areaType { get; }
		[Description("Constant to be used to define the Vertical Distance measure type.")]
		String verticalDistanceType { get; }
		[Description("Constant to be used to define the Frequency measure type.")]
		String frequencyType { get; }
		[Description("Constant to be used to define the Pressure measure type.")]
		String pressureType { get; }
		[Description("Constant to be used to define the Temperature measure type.")]
		String temperatureType { get; }
		/// <summary>
		/// Together with velocityType, these thirteen constants cover exactly the groupings the
		/// getters above return, one per getter.
		/// </summary>
		[Description("Constant to be used to define the Velocity measure type.")]
		String velocityType { get; }

		#endregion
	}
}
