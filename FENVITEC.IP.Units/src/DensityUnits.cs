/*
 * Defines seven density units, each a Unit subclass that pairs constant display strings with
 * linear conversions against kilograms per cubic metre. Each internal constructor hands the owning
 * UnitCategory to the base class and sets the inherited type field to the matching
 * UnitCatalogue.UnitTypes value, so instances come only from code inside this assembly. FromBase
 * scales a kg/m³ value into the unit and ToBase scales it back. Converting between two density
 * units is therefore ToBase on the source followed by FromBase on the target: 1 g/cm³ gives 1000
 * kg/m³, which gives about 62.43 lb/ft³. No conversion checks its input, so NaN and infinities
 * flow through the arithmetic unchanged.
 */
using System;
using System.Collections.Generic;
using UnitCatalogue = FENVITEC.IP.Units.UnitCatalogue;
namespace FENVITEC.IP.Units
{
	/// <summary>
	/// Base unit of the density category, so both conversions return the value unchanged.
	/// </summary>
	[Serializable]
	public class KilogramsPerCubicMetre : Unit
	{
		internal KilogramsPerCubicMetre(UnitCategory category) : base (category)
		{
			// Setting type ties this instance to its UnitCatalogue.UnitTypes entry. Every unit
			// class in these files does the same with its own entry, so a new unit needs its own
			// enum member.
			type = UnitCatalogue.UnitTypes.KilogramsPerCubicMetre;
		}
		
	#region Properties
		public override string Name
		{
			get { return "kilograms per cubic metre"; }
		}
		
		public override string Description
		{
			get { return "Density in kilograms per cubic metre"; }
		}
		
		public override string Symbol
		{
			// The symbol uses the superscript ³ character, and the alias below gives the same text
			// with a plain digit 3.
			get { return "kg/m³"; }
		}

        	/// <summary>
        	/// A new list is built on every access, so changes a caller makes to it are not kept.
        	/// </summary>
        	public override List<string> Aliases
		{
			get 
			{ 
				List<string> aliases = new List<string>();
				aliases.Add("kg/m3"); 
				return aliases;
			}
		}

	#endregion // Properties
		
	#region Instance Methods
		public override double FromBase(double value)
		{
			return value;
		}
		
		public override double ToBase(double value)
		{
			return value;
		}
		
	#endregion // Instance Methods
	}


	[Serializable]
	public class GramsPerCubicCentimetre : Unit
	{
		internal GramsPerCubicCentimetre(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.GramsPerCubicCentimetre;
		}
		
	#region Properties
		public override string Name
		{
			get { return "grams per cubic centimetre"; }
		}
		
		public override string Description
		{
			get { return "Density in grams per cubic centimetre"; }
		}
		
		public override string Symbol
		{
			get { return "g/cm³"; }
		}

		public override List<string> Aliases
		{
			get 
			{ 
				List<string> aliases = new List<string>();
				// This is the same plain-digit spelling of the symbol as in the kg/m3 alias, and
				// it is also rebuilt on each access.
				aliases.Add("g/cm3"); 
				return aliases;
			}
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 g/cm³ = 1000 kg/m³, so 2500 kg/m³ gives 2.5.
		/// </summary>
		public override double FromBase(double value)
		{
			return value / 1000;
		}
		
		public override double ToBase(double value)
		{
			// This undoes the division in FromBase, so 2.5 g/cm³ gives 2500 kg/m³.
			return value * 1000;
		}
		
	#endregion // Instance Methods
	}


	/// <summary>
	/// 1 g/L equals 1 kg/m³, so both conversions are identity.
	/// </summary>
	[Serializable]
	public class GramsPerLitre : Unit
	{
		internal GramsPerLitre(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.GramsPerLitre;
		}
		
	#region Properties
		public override string Name
		{
			get { return "grams per cubic litre"; }
		}
		
		public override string Description
		{
			get { return "Density in grams per cubic litre"; }
		}
		
		/// <summary>
		/// There is no Aliases override in this class, so this unit gets whatever the base Unit
		/// supplies.
		/// </summary>
		public override string Symbol
		{
			get { return "g/L"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		public override double FromBase(double value)
		{
			return value;
		}
		
		public override double ToBase(double value)
		{
			return value;
		}
		
	#endregion // Instance Methods
	}


	[Serializable]
	public class PoundsPerCubicInch : Unit
	{
		internal PoundsPerCubicInch(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.PoundsPerCubicInch;
		}
		
	#region Properties
		public override string Name
		{
			get { return "pounds per cubic inch"; }
		}
		
		public override string Description
		{
			get { return "Density in pounds per cubic inch"; }
		}
		
		public override string Symbol
		{
			get { return "lb/in³"; }
		}

        	public override List<string> Aliases
		{
			get 
			{ 
				List<string> aliases = new List<string>();
				aliases.Add("lb/in3"); 
				return aliases;
			}
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// The two factors are rounded reciprocals. Base → lb/in³ → base returns the value only to
		/// about six significant figures.
		/// </summary>
		public override double FromBase(double value)
		{
			// 1000 kg/m³ gives 0.0361273 lb/in³.
			return value * 0.0000361273;
		}
		
		public override double ToBase(double value)
		{
			// 1 lb/in³ gives about 27679.9 kg/m³.
			return value * 27679.8985808516;
		}
		
	#endregion // Instance Methods
	}



	[Serializable]
	public class PoundsPerCubicFoot : Unit
	{
		internal PoundsPerCubicFoot(UnitCategory category ) : base (category)
		{
			type = UnitCatalogue.UnitTypes.PoundsPerCubicFoot;
		}
		
	#region Properties
		public override string Name
		{
			get { return "pounds per cubic foot"; }
		}
		
		public override string Description
		{
			get { return "Density in pounds per cubic foot"; }
		}
		
		public override string Symbol
		{
			get { return "lb/ft³"; }
		}

        	public override List<string> Aliases
		{
			get 
			{ 
				List<string> aliases = new List<string>();
				aliases.Add("lb/ft3"); 
				return aliases;
			}
		}


	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 lb/ft³ ≈ 16.018 kg/m³, so 1000 kg/m³ gives about 62.43.
		/// </summary>
		public override double FromBase(double value)
		{
			// FromBase uses a seven-figure factor and ToBase a much longer one, so base → lb/ft³ →
			// base can differ from the input around the seventh significant figure.
			return value * 0.06242797;
		}
		
		public override double ToBase(double value)
		{
			// 62.43 lb/ft³ gives about 1000 kg/m³.
			return value * 16.0184609558824360;
		}
		
	#endregion // Instance Methods
	}


	[Serializable]
	public class PoundsPerUSGallon : Unit
	{
		internal PoundsPerUSGallon(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.PoundsPerUSGallon;
		}
		
	#region Properties
		public override string Name
		{
			get { return "pounds per US gallon"; }
		}
		
		public override string Description
		{
			get { return "Density in pounds per US gallon"; }
		}
		
		public override string Symbol
		{
			// The parenthesised qualifier tells this symbol apart from the imperial-gallon one. No
			// Aliases override is given here either.
			get { return "lb/gal (US)"; }
		}


	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 lb/US gal ≈ 119.83 kg/m³, so 1000 kg/m³ gives about 8.345.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 0.008345406;
		}
		
		public override double ToBase(double value)
		{
			// 8.345 lb/US gal gives about 1000 kg/m³.
			return value * 119.8264050904174;
		}
		
	#endregion // Instance Methods
	}


	[Serializable]
	public class PoundsPerImperialGallon : Unit
	{
		internal PoundsPerImperialGallon(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.PoundsPerImperialGallon;
		}
		
	#region Properties
		public override string Name
		{
			get { return "pounds per imperial gallon"; }
		}
		
		public override string Description
		{
			get { return "Density in pounds per imperial gallon"; }
		}
		
		public override string Symbol
		{
			get { return "lb/gal (imp)"; }
		}

	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 lb/imp gal ≈ 99.776 kg/m³, so 1000 kg/m³ gives about 10.02.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 0.01002241;
		}
		
		public override double ToBase(double value)
		{
			// 10.02 lb/imp gal gives about 1000 kg/m³. This factor is smaller than the US-gallon
			// one because the imperial gallon holds more volume.
			return value * 99.77640108516815;
		}
		
	#endregion // Instance Methods
	}
}
