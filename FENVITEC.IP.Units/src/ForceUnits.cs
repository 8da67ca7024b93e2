/*
 * Defines six force units as Unit subclasses, each converting to and from newtons by a fixed
 * factor. Every constructor is internal, passes the owning UnitCategory to the base class and sets
 * type to its own UnitCatalogue.UnitTypes entry. The separate namespace blocks all name the same
 * namespace, so the classes behave as if declared together. Converting between two force units
 * goes through newtons: Kip.ToBase turns 1 kip into 4448.22 N, and PoundForce.FromBase turns that
 * into about 1000 lbf.
 */
using System;

namespace FENVITEC.IP.Units
{
	/// <summary>
	/// Base unit of the force category, so both conversions return the value unchanged.
	/// </summary>
	[Serializable]
	public class Newtons : Unit
	{
		internal Newtons(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Newtons;
		}
		
	#region Properties
		public override string Name
		{
			get { return "newtons"; }
		}
		
		public override string Description
		{
			get { return "Force in newtons"; }
		}
		
		public override string Symbol
		{
			// The symbol spells the newton out in SI base units rather than as N.
			get { return "kg-m/s²"; }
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
	public class Dynes : Unit
	{
		internal Dynes(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Dynes;
		}
		
	#region Properties
		public override string Name
		{
			get { return "dynes"; }
		}
		
		public override string Description
		{
			get { return "Force in dynes"; }
		}

		public override string Symbol
		{
			get { return "g-cm/s²"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 N = 100,000 dyn.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 100000.00;
		}
		
		public override double ToBase(double value)
		{
		    // 250,000 dyn gives 2.5 N. The factor is an exact power of ten, unlike the pound-based
		    // factors below.
		    return value / 100000.00;
		}
		
	#endregion // Instance Methods
	}
}

namespace FENVITEC.IP.Units
{
[Serializable]
	public class KilogramForce : Unit
	{
		internal KilogramForce(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.KilogramForce;
		}
		
	#region Properties
		public override string Name
		{
			get { return "kilogram force"; }
		}
		
		public override string Description
		{
			get { return "Force in kilogram force"; }
		}
		
		public override string Symbol
		{
			get { return "kgf"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 kgf = 9.80665 N. FromBase uses the rounded reciprocal 0.1019716.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 0.1019716;
		}
		
		public override double ToBase(double value)
		{
			// 10 kgf gives 98.0665 N. Multiplying that by the rounded FromBase factor returns
			// about 9.999998, not exactly 10.
			return value * 9.80665;
		}
	#endregion // Instance Methods
	}
}



namespace FENVITEC.IP.Units
{
[Serializable]
	public class Kip : Unit
	{
		internal Kip(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Kip;
		}
		
	#region Properties
		public override string Name
		{
			get { return "kip"; }
		}
		
		public override string Description
		{
			get { return "Force in kip"; }
		}
		
		public override string Symbol
		{
			get { return "kip"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 kip = 4448.22 N, so 10,000 N gives about 2.248 kip.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 0.0002248089;
		}
		
		public override double ToBase(double value)
		{
			// This factor is exactly 1000 times the PoundForce.ToBase factor, so 2 kip gives about
			// 8896.44 N, the same as 2000 lbf.
			return value * 4448.2216152605;
		}
		
	#endregion // Instance Methods
	}
}

namespace FENVITEC.IP.Units
{
[Serializable]
	public class PoundForce : Unit
	{
		internal PoundForce(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.PoundForce;
		}
		
	#region Properties
		public override string Name
		{
			get { return "pound force"; }
		}
		
		public override string Description
		{
			get { return "Force in pound force"; }
		}
		
		public override string Symbol
		{
			get { return "lbf"; }
		}
	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 lbf ≈ 4.448 N, so 10 N gives about 2.248 lbf.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 0.2248089;
		}
		
		public override double ToBase(double value)
		{
			// 100 lbf gives about 444.82 N.
			return value * 4.4482216152605;
		}
		
	#endregion // Instance Methods
	}
}



namespace FENVITEC.IP.Units
{
[Serializable]
	public class Poundal : Unit
	{
		internal Poundal(UnitCategory category) : base (category)
		{
			type = UnitCatalogue.UnitTypes.Poundal;
		}
		
	#region Properties
		public override string Name
		{
			get { return "poundal"; }
		}
		
		public override string Description
		{
			get { return "Force in poundals"; }
		}
		
		public override string Symbol
		{
			get { return "pdl"; }
        }

	#endregion // Properties
		
	#region Instance Methods
		/// <summary>
		/// 1 pdl ≈ 0.13825 N, so 1 N gives about 7.233 pdl.
		/// </summary>
		public override double FromBase(double value)
		{
			return value * 7.233013851209894;
		}
		
		public override double ToBase(double value)
		{
			// 10 pdl gives about 1.3825 N.
			return value * 0.138254954376;
		}
		
	#endregion // Instance Methods
	}
}
