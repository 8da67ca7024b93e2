/*
 * Defines three length units as Unit subclasses that convert to and from metres. Each internal
 * constructor passes the owning UnitCategory to the base class and sets type to its
 * UnitCatalogue.UnitTypes entry. The factors are powers of ten, so Centimetres.ToBase turns 1 cm
 * into 0.01 m, and Millimetres.FromBase turns that into 10 mm.
 */
using System;

namespace FENVITEC.IP.Units
{
/// <summary>
/// Base unit of the length category, so both conversions return the value unchanged.
/// </summary>
[Serializable]
	public class Metre : Unit
	{
		internal Metre(UnitCategory category) : base (category)
		{
			// The class is named Metre, but the enum member it sets is Metres.
			type = UnitCatalogue.UnitTypes.Metres;
		}
		
	#region Properties
		public override string Name
		{
			get { return "metres"; }
		}
		
		public override string Description
		{
			get { return "Length in metres"; }
		}
		
		public override string Symbol
		{
			get { return "m"; }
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
}



namespace FENVITEC.IP.Units
{
[Serializable]
	public class Millimetres : Unit
	{
		internal Millimetres(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Millimetres;
		}
		
	#region Properties
		public override string Name
		{
			get { return "millimetres"; }
		}
		
		public override string Description
		{
			get { return "Length in millimetres"; }
		}
		
		public override string Symbol
		{
			get { return "mm"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 m = 1000 mm, so 2.5 m gives 2500.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 1000;
		}
		
		public override double ToBase(double value)
		{
			// 2500 mm gives 2.5 m.
			return value / 1000;
		}
		
	#endregion // Instance Methods
	}
}

namespace FENVITEC.IP.Units
{
[Serializable]
	public class Centimetres : Unit
	{
		internal Centimetres(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Centimetres;
		}
		
	#region Properties
		public override string Name
		{
			get { return "centimetres"; }
		}
		
		public override string Description
		{
			get { return "Length in centimetres"; }
		}
		
		public override string Symbol
		{
			get { return "cm"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 m = 100 cm, so 2.5 m gives 250.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 100;
		}
		
		public override double ToBase(double value)
		{
			// 250 cm gives 2.5 m. Dividing by 100 keeps an exact integer factor, whereas 0.01 has
			// no exact binary form.
			return value / 100;
		}
		
	#endregion // Instance Methods
	}
}
