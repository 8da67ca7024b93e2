using System;
using System.Collections.Generic;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	#region Surface
	/// <summary>
	/// Provides information for Surface Features.
	/// </summary>
	[Serializable()]
	public class Surface
	{
		#region Fields
		private PlanarOrientation planarOrientation;
		
		private Scalar nominalDepth;
		
		/// <summary>
		/// These lists are never created here and stay null until assigned, so callers must check
		/// for null before adding to them.
		/// </summary>
		private List<Guid> upholeTruncationIDs; // ID's of another feature that truncates this feature in the uphole direction (e.g. #2 truncates #1 in the uphole direction)
		private List<Guid> downholeTruncationIDs; // ID's of another feature that truncates this feature in the downhole direction (e.g. #1 truncates #2 in the downhole direction)
		
		/// <summary>
		/// Used to determine whether the planarFeature is matched to a whole sine wave (Partial = false) or a partial sine wave (partial = true) As in the case of partial fractures
		/// </summary>
		private bool partial;
		
		/// <summary>
		/// Used to determine portion of sinusoid if this a partial planarFeature
		/// </summary>
		private double startAngle;
		#endregion

		#region Properties
		public PlanarOrientation PlanarOrientation
		{
			get
			{
				// Created on first read, so the getter never returns null and there is no setter
				// to replace the object.
				if (planarOrientation == null)
				{
					planarOrientation = new PlanarOrientation();
				}
				
				return planarOrientation;
			}
		}
		
		#region NominalDepth
		public Scalar NominalDepth
		{
			get
			{
				if (nominalDepth == null)
				{
					// A depth that is read but never set defaults to metres with the Scalar's
					// initial value.
					nominalDepth = new Scalar(metres);
				}
				
				return nominalDepth;
			}
		}
		#endregion
		
		#region Truncation IDs
		public List<Guid> UpholeTruncationIDs
		{
			get
			{
				return upholeTruncationIDs;
			}
			set
			{
				upholeTruncationIDs = value;
			}
		}

		public List<Guid> DownholeTruncationIDs
		{
			get
			{
				return downholeTruncationIDs;
			}
			set
			{
				downholeTruncationIDs = value;
			}		
		}
		#endregion
		
		#region Partial
		/// <summary>
		/// Used to determine whether the Surface is matched to a whole sine wave (Partial = false) or a partial sine wave (partial = true) As in the case of partial fractures
		/// </summary>
		public bool Partial
		{
			get 
			{ 
				return partial;
			}
			set
			{
				partial = value;
			}
		}
		#endregion
		
		#region StartAngle
		/// <summary>
		/// Used to determine portion of sinusoid if this a partial Surface
		/// </summary>
		public double StartAngle
		{
			get 
			{ 
				return startAngle;
			}
			set
			{
				startAngle = value;
			}
		}
		#endregion
		
		#region EndAngle
		/// <summary>
		/// Used to determine portion of sinusoid if this a partial Surface
		/// </summary>
		public double EndAngle
		{
			get 
			{ 
				return endAngle;
			}
			set
			{
				endAngle = value;
			}
		}
		/// <summary>
		/// Defaults to the full 360 so that a surface that is not partial covers the whole
		/// sinusoid; StartAngle defaults to 0.
		/// </summary>
		private double endAngle = 360;
		#endregion
		#endregion
		
		/// <summary>
		/// The unit is looked up once for the class and shared by every new Surface.
		/// </summary>
		static Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metre);
	}
	#endregion
	
	#region Classification
	[Serializable()]
	public class Classification
	{
		#region Fields

		protected string name = "";
		/// <summary>
		/// Each classification can hold nested classifications, which forms a tree; the list is
		/// created up front and has no setter.
		/// </summary>
		protected List<Classification> classifications = new List<Classification>();
		
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public Classification()
		{
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">The name of the potential interpretation</param>
		public Classification(string name)
		{
			this.name = name;
		}
		#endregion

		#region Properties
		#region Name
		/// <summary>
		/// The name of the potential interpretation.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		#endregion

		#region Classifications
		/// <summary>
		/// A list of the feature's potential interpretations.
		/// </summary>
		public List<Classification> Classifications
		{
			get
			{
				return classifications;
			}
		}
		#endregion
		#endregion
	}
	#endregion

	#region CurvatureParameters
	[Serializable()]
	public class CurvatureParameter
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public CurvatureParameter()
		{
		}
		#endregion
	}
	#endregion

	#region OrientationReference
	[Serializable()]
	public class OrientationReference
	{
		public Azimuth pad1Azimuth = new Azimuth();

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public OrientationReference()
		{
		}
		#endregion
	}
	#endregion
	
	#region PorosityAndPermeabilityValues
	[Serializable()]
	public class PorosityAndPermeabilityValues
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public PorosityAndPermeabilityValues()
		{
		}
		#endregion
	}
	#endregion
	
	#region QualitativeProductionValueAndPermeability
	/// <summary>
	/// The QualitativeProductionValue class describes a qualitative thief zone comprising unknown degrees of production of oil, water, gas and/or other fluids from available porosity-permeability in the face of a wellbore.
	/// </summary>
	[Serializable()]
	public class QualitativeProductionValue
	{
		#region FluidProductionNatures
		/// <summary>
		/// Unlike ProductionTypes, this enum adds -1 for negative production.
		/// </summary>
		public enum FluidProductionNatures
		{
			NegativeProduction = -1,
			NoProduction = 0,
			Production = 1
		}
		#endregion
		
		#region ProductionTypes
		public enum ProductionTypes
		{
			NoProduction = 0,
			Production = 1
		}
		#endregion

		#region Fields
		protected FluidProductionNatures fluidProductionNature;

		protected ProductionTypes oilProduction;
		protected ProductionTypes immiscibleOilProduction;
		protected ProductionTypes waterProduction;
		protected ProductionTypes gasProduction;
		protected ProductionTypes otherFluidProduction;
		#endregion

		#region Properties
		#region FluidProductionNature
		private FluidProductionNatures FluidProductionNature
		{
			get
			{
				return fluidProductionNature;
			}
			set
			{
				fluidProductionNature = value;
			}
		}
		#endregion

		#region OilProduction
		private ProductionTypes OilProduction
		{
			get
			{
				return oilProduction;
			}
			set
			{
				oilProduction = value;
			}
		}
		#endregion

		#region ImmiscibleOilProduction
		private ProductionTypes ImmiscibleOilProduction
		{
			get
			{
				return immiscibleOilProduction;
			}
			set
			{
				immiscibleOilProduction = value;
			}
		}
		#endregion

		#region WaterProduction
		private ProductionTypes WaterProduction
		{
			get
			{
				return waterProduction;
			}
			set
			{
				waterProduction = value;
			}
		}
		#endregion

		#region GasProduction
		private ProductionTypes GasProduction
		{
			get
			{
				return gasProduction;
			}
			set
			{
				gasProduction = value;
			}
		}
		#endregion

		#region OtherFluidProduction
		private ProductionTypes OtherFluidProduction
		{
			get
			{
				return otherFluidProduction;
			}
			set
			{
				otherFluidProduction = value;
			}
		}
		#endregion
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public QualitativeProductionValue()
		{
		}
		#endregion
	}
	#endregion
	
	#region QuantitativeProductionValue
	/// <summary>
	/// The QuantitativeProductionValue class describes a quantitative thief zone comprising unknown degrees of production of oil, water, gas and/or other fluids from available porosity-permeability in the face of a wellbore.
	/// </summary>
	[Serializable()]
	public class QuantitativeProductionValue
	{
		#region Fields
		protected Scalar totalProduction = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.CubicMetres));

		protected double percentageOfTotalWellProduction;
		protected double percentageOil;
		protected double percentageImmiscibleOil;
		protected double percentageWater;
		protected double percentageGas;
		protected double percentageOtherFluid;
		#endregion

		#region Properties
		#region TotalProduction
		public Scalar TotalProduction
		{
			get
			{
				return totalProduction;
			}
		}
		#endregion

		#region PercentageOfTotalProduction
		public double PercentageOfTotalWellProduction
		{
			get
			{
				return percentageOfTotalWellProduction;
			}
			set
			{
				if (CheckPercentage(value, "PercentageOfTotalWellProduction"))
				{
					percentageOfTotalWellProduction = value;
				}
			}
		}
		#endregion


		#region PercentageOil
		public double PercentageOil
		{
			get
			{
				return percentageOil;
			}
			set
			{
				if (CheckPercentage(value, "PercentageOil"))
				{
					percentageOil = value;
				}
			}
		}
		#endregion

		#region PercentageImmiscibleOil
		public double PercentageImmiscibleOil
		{
			get
			{
				return percentageImmiscibleOil;
			}
			set
			{
				if (CheckPercentage(value, "PercentageImmiscibleOil"))
				{
					percentageImmiscibleOil = value;
				}
			}
		}
		#endregion

		#region PercentageWater
		public double PercentageWater
		{
			get
			{
				return percentageWater;
			}
			
			set
			{
				if (CheckPercentage(value, "PercentageWater"))
				{
					percentageWater = value;
				}
			}
		}
		#endregion

		#region PercentageGas
		public double PercentageGas
		{
			get
			{
				return percentageGas;
			}
			set
			{
				if (CheckPercentage(value, "PercentageGas"))
				{
					percentageGas = value;
				}
			}
		}
		#endregion

		#region PercentageOtherFluid
		public double PercentageOtherFluid
		{
			get
			{
				return percentageOtherFluid;
			}
			set
			{
				if (CheckPercentage(value, "PercentageOtherFluid"))
				{
					percentageOtherFluid = value;
				}
			}
		}
		#endregion
		#endregion

		#region PrivateMethods
		private bool CheckPercentage(double value, string propertyName)
		{
			// Percentages are stored as fractions from 0 to 1, so 45% is 0.45; the bounds include
			// 0 and 1.
			if (value >= 0 && value <= 1)
			{
				return true;
			}

			// An out-of-range value throws and the previous value is kept; NaN fails both tests
			// and also throws.
			throw new DataException(propertyName + " (" + value.ToString() + ") out of range. Value must be ≥ 0.0 and ≤ 1.0");
		
		}
		#endregion
	}
	#endregion

	#region RelativeAge
	/// <summary>
	/// The RelativeAge class describes the relative age, or time of origin relative to other structural features, of a feature. Support for more than one age relation per interpretation is provided.  
	/// </summary>
	[Serializable()]
	public class RelativeAge
	{
		#region Relations
		public enum Relations
		{
			Equal,
			Younger,
			Older
		}
		#endregion

		#region Fields
		/// <summary>
		/// Guid.Empty means no related feature has been set.
		/// </summary>
		protected Guid featureID = Guid.Empty;
		protected Relations relation;
		protected string nature = "";
		protected string observedRelationship = "";
		#endregion

		#region Properties
		#region FeatureID
		/// <summary>
		/// Gets or sets the ID of the feature to which this relation applies.
		/// </summary>
		public Guid FeatureID
		{
			get
			{
				return featureID;
			}
			set
			{
				featureID = value;
			}
		}
		#endregion

		#region Relation
		/// <summary>
		/// Gets or sets the relation type.
		/// </summary>
		public Relations Relation
		{
			get
			{
				return relation;
			}
			set
			{
				relation = value;
			}
		}
		#endregion

		#region Nature
		/// <summary>
		/// Gets or sets the nature of the relation.
		/// </summary>
		public string Nature
		{
			get
			{
				return nature;
			}
			set
			{
				nature = value;
			}
		}
		#endregion

		#region ObservedRelationship
		/// <summary>
		/// Gets or sets a description of the observed relationship.
		/// </summary>
		public string ObservedRelationship
		{
			get
			{
				return observedRelationship;
			}
			set
			{
				observedRelationship = value;
			}
		}
		#endregion
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public RelativeAge()
		{
		}
		#endregion
	}
	#endregion
	
	#region SlipDirection
	/// <summary>
	/// The SlipDirection class describes the interpreted direction of slip associated with a feature or fracture zone.  
	/// </summary>
	[Serializable()]
	public class SlipDirection
	{
		#region Fields
		/// <summary>
		/// Rake and uncertainty are created with the object and have no setters; change them
		/// through their own members.
		/// </summary>
		protected Rake rake = new Data.Measurements.Rake();
		protected Angle uncertainly = new Angle();
		#endregion

		#region Properties
		#region Rake
		/// <summary>
		/// Gets or sets the interpreted rake on the plane.
		/// </summary>
		public Rake Rake
		{
			get
			{
				return rake;
			}
		}
		#endregion

		#region Uncertainly
		/// <summary>
		/// Gets or sets the uncertainty related to the interpreted rake.
		/// </summary>
		public Angle Uncertainly
		{
			get
			{
				return uncertainly;
			}
		}
		#endregion
		#endregion
	}
	#endregion
	
	#region FieldFactoryException
	public class FieldFactoryException : Exception
	{
		/// <summary>
		/// Adds the details on a new line after the message, so both appear in the exception's
		/// Message.
		/// </summary>
		public FieldFactoryException(string message, string details) : base(message + Environment.NewLine + "Details: " + details)
		{
		}
	}
	#endregion
}
