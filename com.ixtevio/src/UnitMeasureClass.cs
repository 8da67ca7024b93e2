namespace com.ixtevio {
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	/// <summary>
	/// Creates UnitMeasures.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public partial class UnitMeasureClass : IUnitMeasureClass {
		/// <summary>
		/// Returns a UnitMeasure object representing Angle measures.
		/// @returns The UnitMeasure object representing Angle measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Angle measures.\n@returns The UnitMeasure object representing Angle measures.")]
		public virtual UnitMeasure getAngle() {
			// COM clients cannot call static members, so each instance method here forwards to the
			// matching static factory on UnitMeasure. This class adds no state or caching of its
			// own.
			// The result is passed back exactly as the static factory produced it. Whether callers
			// share one object or get a new one each time depends on UnitMeasure alone.
			return UnitMeasure.getAngle();
		} //end-method: getAngle

		/// <summary>
		/// Returns a UnitMeasure object representing Horizontal Distance measures.
		/// @returns The UnitMeasure object representing Horizontal Distance measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Horizontal Distance measures.\n@returns The UnitMeasure object representing Horizontal Distance measures.")]
		public virtual UnitMeasure getHorizontalDistance() {
			// Horizontal and vertical distance are separate categories with separate factories.
			// Keep them apart when adding or renaming members.
			return UnitMeasure.getHorizontalDistance();
		} //end-method: getHorizontalDistance

		/// <summary>
		/// Returns a UnitMeasure object representing Density measures.
		/// @returns The UnitMeasure object representing Density measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Density measures.\n@returns The UnitMeasure object representing Density measures.")]
		public virtual UnitMeasure getDensity() {
			// Since the class uses ClassInterfaceType.None, COM sees only what IUnitMeasureClass
			// declares. A getter added here without a matching interface member stays invisible to
			// COM callers.
			return UnitMeasure.getDensity();
		} //end-method: getDensity

		/// <summary>
		/// Returns a UnitMeasure object representing Mass measures.
		/// @returns The UnitMeasure object representing Mass measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Mass measures.\n@returns The UnitMeasure object representing Mass measures.")]
		public virtual UnitMeasure getMass() {
			return UnitMeasure.getMass();
		} //end-method: getMass

		/// <summary>
		/// Returns a UnitMeasure object representing Porosity measures.
		/// @returns The UnitMeasure object representing Porosity measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Porosity measures.\n@returns The UnitMeasure object representing Porosity measures.")]
		public virtual UnitMeasure getPorosity() {
			return UnitMeasure.getPorosity();
		} //end-method: getPorosity

		/// <summary>
		/// Returns a UnitMeasure object representing Time measures.
		/// @returns The UnitMeasure object representing Time measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Time measures.\n@returns The UnitMeasure object representing Time measures.")]
		public virtual UnitMeasure getTime() {
			// Every getter is virtual, so a subclass can replace one category and leave the others
			// forwarding to UnitMeasure.
			return UnitMeasure.getTime();
		} //end-method: getTime

		/// <summary>
		/// Returns a UnitMeasure object representing Volume measures.
		/// @returns The UnitMeasure object representing Volume measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Volume measures.\n@returns The UnitMeasure object representing Volume measures.")]
		public virtual UnitMeasure getVolume() {
			return UnitMeasure.getVolume();
		} //end-method: getVolume

		/// <summary>
		/// Returns a UnitMeasure object representing Area measures.
		/// @returns The UnitMeasure object representing Area measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Area measures.\n@returns The UnitMeasure object representing Area measures.")]
		public virtual UnitMeasure getArea() {
			return UnitMeasure.getArea();
		} //end-method: getArea

		/// <summary>
		/// Returns a UnitMeasure object representing Vertical Distance measures.
		/// @returns The UnitMeasure object representing Vertical Distance measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Vertical Distance measures.\n@returns The UnitMeasure object representing Vertical Distance measures.")]
		public virtual UnitMeasure getVerticalDistance() {
			// Vertical distance sits after Area rather than beside horizontal distance. The order
			// here is not a COM contract, because that contract comes from the interface
			// declaration.
			return UnitMeasure.getVerticalDistance();
		} //end-method: getVerticalDistance

		/// <summary>
		/// Returns a UnitMeasure object representing Frequency measures.
		/// @returns The UnitMeasure object representing Frequency measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Frequency measures.\n@returns The UnitMeasure object representing Frequency measures.")]
		public virtual UnitMeasure getFrequency() {
			return UnitMeasure.getFrequency();
		} //end-method: getFrequency

		/// <summary>
		/// Returns a UnitMeasure object representing Pressure measures.
		/// @returns The UnitMeasure object representing Pressure measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Pressure measures.\n@returns The UnitMeasure object representing Pressure measures.")]
		public virtual UnitMeasure getPressure() {
			return UnitMeasure.getPressure();
		} //end-method: getPressure

		/// <summary>
		/// Returns a UnitMeasure object representing Temperature measures.
		/// @returns The UnitMeasure object representing Temperature measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Temperature measures.\n@returns The UnitMeasure object representing Temperature measures.")]
		public virtual UnitMeasure getTemperature() {
			return UnitMeasure.getTemperature();
		} //end-method: getTemperature

		/// <summary>
		/// Returns a UnitMeasure object representing Velocity measures.
		/// @returns The UnitMeasure object representing Velocity measures.
		/// </summary>
		[Description("Returns a UnitMeasure object representing Velocity measures.\n@returns The UnitMeasure object representing Velocity measures.")]
		public virtual UnitMeasure getVelocity() {
			// Any change to a getter's summary text should also be made in its Description
			// attribute. The attribute is a separate copy read through component metadata, and
			// nothing keeps the two in step.
			return UnitMeasure.getVelocity();
		} //end-method: getVelocity
	} //end-class: UnitMeasureClass
}
