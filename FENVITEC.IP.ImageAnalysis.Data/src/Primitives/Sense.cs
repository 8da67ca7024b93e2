using System;
using System.Collections.Generic;

using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Primitives
{
	/// <summary>
	/// A Sense is a measure of sidedness or polarity, such as the azimuth reference of an orientation (true north, high side),
	/// the sense of of movement following structural deformation (left-lateral oblique reverse), the orientation
	/// of an image (up, down), or the sense of depth measurement (kelly bushing.)
	/// </summary>
	/// @rb.xml.table ImageToolkit_SenseType
	[Serializable]
	public class Sense : FENVITEC.IP.Measurements.Measurement {

		/// <summary>
		/// Constructor
		/// </summary>
		/// @rb.xml.table.attribute Type internal
		public Sense(SenseCategories category) {
			// value keeps its default, Undefined, without a compatibility check. The static
			// constructor adds Undefined to every defined category, so this default is always
			// valid.
			this.category = category;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Sense(SenseCategories category, Senses value) : this(category) {
			// Goes through the Value setter, so an incompatible sense throws DataException during
			// construction.
			Value = value;
		}

		/// <summary>
		/// The type of sense, types are like categories.
		/// </summary>
		/// @rb.xml.attribute Category External
		private SenseCategories category;

		/// <summary>
		/// The type of sense, types are like categories.
		/// </summary>
		public SenseCategories Category {
			get {
				return category;
			}
		}


		/// <summary>
		/// The magnitude of the sense
		/// </summary>
		/// @rb.xml.attribute Value External
		private Senses value;

		/// <summary>
		/// The magnitude of the sense
		/// </summary>
		public Senses Value {
			get {
				return value;
			}
			set {
				// Validity depends on the category. For example, TrueNorth is valid for
				// ImageOrientation and TraceReference, but HighSide is valid only for
				// TraceReference.
				if (IsCompatible(value)) {
					this.value = value;
				} else {
					throw new DataException("Sense (" + value + ") is not valid for this objects's Sense Category (" + category + ").");
				}
			}
		}


		/// <summary>
		/// Returns all Senses that are compatible with this object's SenseCategories. Value propert should be kept in sync
		/// with this.
		/// </summary>
		public Senses[] GetCompatibleSenses() {
			// Returns a new array, so callers cannot change the shared category list. The order is
			// Undefined, then NotApplicable if present, then the senses in the order they were
			// registered.
			Senses[] ret = null;

			List<Senses> senses = GetSensesByCategory(category);
			ret = new Senses[senses.Count];
			senses.CopyTo(ret);

			return ret;
		}

		/// <summary>
		/// Returns all senses that are compatible with the given category
		/// </summary>
		/// <param name="category"></param>
		/// <returns></returns>
		private List<Senses> GetSensesByCategory(SenseCategories category) {
			// The first definition for a category wins.
			foreach (SenseCategoryDefinition definition in categoryDefinitions) {
				if (definition.Type == category) {
					return definition.Senses;
				}
			}

			// Undefined
			Array senses = typeof(Senses).GetEnumValues();
			List<Senses> all = new List<Senses>();
			foreach (Senses sense in senses) {
				all.Add(sense);
			}
			return all;
		}

		/// <summary>
		/// Gets the definition of the given Sense, or null.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private static SenseDefinition GetSenseDefinition(Senses type) {
			// This is a linear search and the first match wins. TrueNorth is registered twice with
			// the same name and abbreviation, so either match gives the same result.
			foreach (SenseDefinition definition in senseDefinitions) {
				if (definition.Type == type) {
					return definition;
				}
			}

			// Null
			return null;
		}

		/// <summary>
		/// Determines if this object's category is compatible with the given Senses enum value.
		/// </summary>
		/// <param name="toCheck"></param>
		/// <returns></returns>
		public bool IsCompatible(Senses toCheck) {
			List<Senses> senses = GetSensesByCategory(category);
			return senses.Contains(toCheck);
		}

		/// <summary>
		/// Human-readable string representation of the scalar.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Every named Senses value has a definition, so "Undefined" is returned here only for
			// an integer cast to Senses that has no name.
			SenseDefinition definition = GetSenseDefinition(value);
			if (definition != null) {
				return definition.Name;
			} else {
				return "Undefined";
			}
		}

		/// <summary>
		/// The ultra-short name of this sense. Should be two or up to three letters maximum.
		/// </summary>
		public string Abbreviation {
			get {
				SenseDefinition definition = GetSenseDefinition(value);
				if (definition != null) {
					return definition.Abbreviation;
				} else {
					// Reached only for a value with no definition, like the fallback in ToString.
					return "UD";
				}
			}
		}







		#region Category Definitions...

		/// <summary>
		/// A record of what Senses are allowed for a particular category
		/// </summary>
		class SenseCategoryDefinition {
			/// <summary>The SenseCategory of this record.</summary>
			public SenseCategories Type;
			/// <summary>The compatible senses</summary>
			public List<Senses> Senses = new List<Senses>();
		}


		/// <summary>
		/// A record to define an individual Sense.
		/// </summary>
		class SenseDefinition {
			/// <summary>The SenseType of this record.</summary>
			public Senses Type;
			/// <summary>The long name of this sense.</summary>
			public String Name = "";
			/// <summary>The ultra-short name of this sense. Should be two or up to three letters maximum.</summary>
			public String Abbreviation = "";
		}


		/// <summary>
		/// The API of all category types. These types are used to define which senses are
		/// compatible with which measurements.
		/// </summary>
		public enum SenseCategories {
			/// <summary>
			/// Any has no category definition, so it accepts every Senses value.
			/// </summary>
			Any = 0,

			/// <summary>
			/// Used for slip-vector considerations as well as fault slip orientations
			/// @rb.xml.enumeration FaultSlip ImageSenseType_Fault_Slip
			/// </summary>
			FaultSlip,

			/// <summary>
			/// Used for specifying no change in the orientation of structures, or to used for special circumstances (e.g. primary depositional features).
			/// @rb.xml.enumeration Undefined ImageSenseType_Undefined
			/// </summary>
			FacingDirection,

			/// <summary>
			/// The axis about which rotation has occured
			/// </summary>
			Rotation,
 
			/// <summary>
			/// Miscellaneous
			/// </summary>
			Other,

			/// <summary>
			/// Measured Depths are Scalars relative to a datum followed by a depth reference point. 
			/// For example, KB 1298 MD meaning that an event occured 1298 meters below the Kelly Bushing.
			/// </summary>
			MeasuredDepth,

			/// <summary>
			/// Orientations
			/// </summary>
			ImageOrientation,

			/// <summary>
			/// Orientations referenced to the trace
			/// </summary>
			TraceReference,

			/// <summary>
			/// Unconformities
			/// </summary>
			Unconformity,

			/// <summary>
			/// Fill status of a vein or other open space
			/// @rb.xml.enumeration Undefined ImageSenseType_FillStatus
			/// </summary>
			FillStatus,

			/// <summary>
			/// Fracture mode
			/// @rb.xml.enumeration Undefined ImageSenseType_Fracture_Mode
			/// </summary>
			FractureMode
		}

		/// <summary>
		/// Defines all of the possibilities for a sense
		/// </summary>
		/// @rb.xml.NotNullable Value
		public enum Senses {
			/// <summary>Unknown orientation definition</summary>
			Undefined = 0,
			/// <summary>Used when the value isn't applicable</summary>
			NotApplicable = 1,

			/// <summary>Fault Slip - To the left when viewing fault plane end on, with a direction of slip along the fault trace</summary>
			LeftLateral = 50,
			/// <summary>Fault Slip - To the right when viewing fault plane end on, with a direction of slip along the fault trace</summary>
			RightLateral,
			/// <summary>Fault Slip - Towards the fault plane vertically, with a direction of slip perpendicular to the fault trace</summary>
			Contractional,
			/// <summary>Fault Slip - Away from the fault plane vertically, with a direction of slip perpendicular to the fault trace</summary>
			Extensional,
			/// <summary>Fault Slip - To the left when viewing fault plane end on, with a direction of slip toward and away from the fault plane due to obliquity</summary>
			LeftLateralObliqueContractional,
			/// <summary>Fault Slip - To the right when viewing fault plane end on, with a direction of slip toward and away from the fault plane due to obliquity</summary>
			RightLateralObliqueContractional,
			/// <summary>Fault Slip - To the left when viewing fault plane end on, with a direction of slip towards and away from the fault plane due to obliquity</summary>
			LeftLateralExtensional,
			/// <summary>Fault Slip - To the right when viewing fault plane end on, with a direction of slip towards and away from the fault plane due to obliquity</summary>
			RightLateralExtensional,

			/// <summary>If viewed along a bed, bedding surface, or eroded edge, the strata is in its original normal disposition.</summary>
			Upright = 100,
			/// <summary>If viewed along a bed, bedding surface, or eroded edge, the strata is in its original overturned disposition.</summary>
			Overturned,

			/// <summary>Clockwise</summary>
			Clockwise = 150,
			/// <summary>Counterclockwise</summary>
			Counterclockwise,

			/// <summary>An upwards sense</summary>
			Up = 200,
			/// <summary>A downwards sense</summary>
			Down,

			/// <summary>KB - Kelly Bushing</summary>
			KellyBushing = 250,
			/// <summary>RT - Rotary Table</summary>
			RotaryTable,
			/// <summary>GL - Ground Level</summary>
			GroundLevel,
			/// <summary>MSL - Mean Sea Level</summary>
			MeanSeaLevel,
			/// <summary>SB - Ship's Bottom or sea-floor/bed (for marine images)</summary>
			SeaBed,
			/// <summary>RF - Rig Floor (for drilling ships or semi-submersibles).</summary>
			RigFloor,
			/// <summary>Custom - user defined datum reference</summary>
			Custom,

			/// <summary>Image data where azimuths are defined relative to Pad1 a two-axis azimuth reference sensor</summary>
			Pad1Azimuth = 300,
			/// <summary>Image data where azimuths are defined relative to a single axis azimuth reference sensor</summary>
			RelativeBearing,
			/// <summary>Image data where azimuths are defined relative to a caliper azimuth reference sensor</summary>
			Caliper,
			/// <summary>Image data where azimuths are defined relative to true geographic north</summary>
			TrueNorth,
			/// <summary>Image data where azimuths are defined relative to the direction of the trace of the well axis measured at the base of the image window</summary>
			TopSide,
			/// <summary>Image data where azimuths are defined relative to a the direction of the trace of the well axis measured at the top of the image window</summary>
			HighSide,

			/// <summary>Nonconformity</summary>
			Nonconformity = 350,
			/// <summary>Angular unconformity</summary>
			AngularUnconformity,
			/// <summary>Disconformity (with subparallel strata)</summary>
			Disconformity,
			/// <summary>Nondepositional paraconformity</summary>
			NonDepositionalUnconformity,
			/// <summary>Diastem or non-sequence</summary>
			Diastem,


			/// <summary>Vein, vug, or other open space is unfilled</summary>
			Unfilled = 400,
			/// <summary>Vein, vug, or other open space is partially filled</summary>
			PartiallyFilled,
			/// <summary>Vein, vug, or other open space is filled</summary>
			Filled,


			/// <summary>Mode I/II hybrid (opening mode with left-lateral or right-lateral shear) fracture</summary>
			OneTwo = 450,
			/// <summary>Mode I/III hybrid (opening mode with antiplane shear) fracture</summary>
			OneThree,
			/// <summary>Mode II/III hybrid (antiplane shear with left-lateral or right-lateral shear) fracture</summary>
			TwoThree
		}


		/// <summary>
		/// Static field initialisers run before the static constructor body, so both lists exist
		/// when the definitions below are added.
		/// </summary>
		private static List<SenseCategoryDefinition> categoryDefinitions = new List<SenseCategoryDefinition>();
		private static List<SenseDefinition> senseDefinitions = new List<SenseDefinition>();

		// Setup ensures all of the possible options are present. We only allow one ingredient
		// (string or whatnot) to setup sense types for sake of consistency accross multiple classes.
		static Sense() {

			// AddCategoryDefinition puts Undefined, and NotApplicable where requested, into the
			// list first, so they come before the category's own senses.
			SenseCategoryDefinition category = AddCategoryDefinition(SenseCategories.FaultSlip);
			AddSenseDefinition(category, Senses.LeftLateral, "Left-lateral", "L");
			AddSenseDefinition(category, Senses.RightLateral, "Right-lateral", "R");
			AddSenseDefinition(category, Senses.Contractional, "Contractional", "C");
			AddSenseDefinition(category, Senses.Extensional, "Extensional", "E");
			AddSenseDefinition(category, Senses.LeftLateralObliqueContractional, "Left-lateral Oblique Contractional", "LC");
			AddSenseDefinition(category, Senses.RightLateralObliqueContractional, "Right-lateral Oblique Contractional", "RC");
			AddSenseDefinition(category, Senses.LeftLateralExtensional, "Left-lateral Extensional", "LE");
			AddSenseDefinition(category, Senses.RightLateralExtensional, "Right-lateral Extensional", "RE");

			category = AddCategoryDefinition(SenseCategories.FacingDirection);
			AddSenseDefinition(category, Senses.Upright, "Upright", "U");
			AddSenseDefinition(category, Senses.Overturned, "Overturned", "O");

			category = AddCategoryDefinition(SenseCategories.Rotation);
			AddSenseDefinition(category, Senses.Clockwise, "Clockwise", "CW");
			AddSenseDefinition(category, Senses.Counterclockwise, "Counterclockwise", "CC");

			category = AddCategoryDefinition(SenseCategories.Other);
			AddSenseDefinition(category, Senses.Up, "Up", "UP");
			AddSenseDefinition(category, Senses.Down, "Down", "DN");

			category = AddCategoryDefinition(SenseCategories.MeasuredDepth);
			AddSenseDefinition(category, Senses.KellyBushing, "Kelly Bushing", "KB");
			AddSenseDefinition(category, Senses.RotaryTable, "Rotary Table", "RT");
			AddSenseDefinition(category, Senses.GroundLevel, "Ground Level", "GL");
			AddSenseDefinition(category, Senses.MeanSeaLevel, "Mean Sea Level", "MSL");
			AddSenseDefinition(category, Senses.SeaBed, "Sea Bed", "SB");
			AddSenseDefinition(category, Senses.RigFloor, "Rig Floor", "RF");
			// Custom is the only sense with an empty abbreviation.
			AddSenseDefinition(category, Senses.Custom, "Custom", "");

			category = AddCategoryDefinition(SenseCategories.ImageOrientation);
			AddSenseDefinition(category, Senses.Pad1Azimuth, "Pad 1 Azimuth", "P1AZ");
			AddSenseDefinition(category, Senses.RelativeBearing, "Relative Bearing", "RB");
			AddSenseDefinition(category, Senses.Caliper, "Caliper", "CAL");
			AddSenseDefinition(category, Senses.TrueNorth, "True North", "N");
			AddSenseDefinition(category, Senses.TopSide, "Top Side", "T");

			// From here on, categories include Undefined but not NotApplicable, so setting
			// NotApplicable on them throws.
			category = AddCategoryDefinition(SenseCategories.TraceReference, true,  false);
			// TrueNorth is registered a second time for this category. This adds a duplicate
			// SenseDefinition with identical text.
			AddSenseDefinition(category, Senses.TrueNorth, "True North", "N");
			AddSenseDefinition(category, Senses.HighSide, "High Side", "HS");

			category = AddCategoryDefinition(SenseCategories.Unconformity, true, false);
			AddSenseDefinition(category, Senses.Nonconformity, "Nonconformity", "NC");
			AddSenseDefinition(category, Senses.AngularUnconformity, "Angular Unconformity", "AU");
			AddSenseDefinition(category, Senses.Disconformity, "Disconformity", "DC");
			AddSenseDefinition(category, Senses.NonDepositionalUnconformity, "Non-depositional Unconformity", "NDU");
			AddSenseDefinition(category, Senses.Diastem, "Diastem / Non-sequence", "D");

			category = AddCategoryDefinition(SenseCategories.FillStatus, true, false);
			// Abbreviations are not unique. "U" is also used by Upright, so an abbreviation cannot
			// be mapped back to a sense.
			AddSenseDefinition(category, Senses.Unfilled, "Unfilled", "U");
			AddSenseDefinition(category, Senses.PartiallyFilled, "Partially Filled", "P");
			AddSenseDefinition(category, Senses.Filled, "Filled", "F");

			category = AddCategoryDefinition(SenseCategories.FractureMode, true, false);
			AddSenseDefinition(category, Senses.OneTwo, "I/II", "I/II");
			AddSenseDefinition(category, Senses.OneThree, "I/III", "I/III");
			AddSenseDefinition(category, Senses.TwoThree, "II/III", "II/III");
		}


		private static SenseCategoryDefinition AddCategoryDefinition(SenseCategories category) {
			return AddCategoryDefinition(category, true, true);
		}

		private static SenseCategoryDefinition AddCategoryDefinition(SenseCategories category, bool includeUndefined, bool includeNotApplicable) {
			SenseCategoryDefinition definition = new SenseCategoryDefinition();
			definition.Type = category;
			categoryDefinitions.Add(definition);

			if(includeUndefined) {
				// The Undefined definition is created only the first time. Later categories just
				// list the sense, which avoids duplicate definitions.
				if(GetSenseDefinition(Senses.Undefined) == null) {
					AddSenseDefinition(definition, Senses.Undefined, "Undefined", "UD");
				} else {
					definition.Senses.Add(Senses.Undefined);
				}
			}
			if(includeNotApplicable) {
				if (GetSenseDefinition(Senses.NotApplicable) == null) {
					AddSenseDefinition(definition, Senses.NotApplicable, "Not Applicable", "NA");
				} else {
					definition.Senses.Add(Senses.NotApplicable);
				}
			}

			return definition;
		}


		private static void AddSenseDefinition(SenseCategoryDefinition category, Senses sense, String name, String abbreviation) {
			// The sense is added to the category and a new definition is created without checking
			// for duplicates.
			category.Senses.Add(sense);
			SenseDefinition definition = new SenseDefinition();
			definition.Type = sense;
			definition.Name = name;
			definition.Abbreviation = abbreviation;
			senseDefinitions.Add(definition);
		}

		#endregion

	}
}
