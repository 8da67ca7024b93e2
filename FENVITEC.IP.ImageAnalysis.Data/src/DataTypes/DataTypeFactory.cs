using System;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
	/// <summary>
	/// Creates a given PickLayer
	/// </summary>
	public class DataTypeFactory
	{
		#region CreateDataType

		#region All

		/// <summary>
		/// Creates a given data type
		/// </summary>
		/// <param name="pickSet">The pickset to add the data type to</param>
		/// <param name="dataType">The data type to create</param>
		/// <param name="depth">The nominal depth to create the pick at</param>
		/// <returns></returns>
		public static PickBase CreateDataType(ImagePickSet pickSet, DataTypes dataType, Scalar depth)
		{			
			// Passing null angle and azimuth leaves any orientation untouched, so only the depth
			// is copied onto the new pick.
			return CreateDataType(pickSet, dataType, depth, null, null);
		}
		
		/// <summary>
		/// Creates a given data type
		/// </summary>
		/// <param name="pickSet">The pickset to add the data type to</param>
		/// <param name="dataType">The data type to create</param>
		/// <param name="depth">The nominal depth to create the pick at</param>
		/// <param name="angle">The angle of the data type</param>
		/// <param name="azimuth">The azimuth of the data type</param>
		/// <returns></returns>
		public static PickBase CreateDataType(ImagePickSet pickSet, DataTypes dataType, Scalar depth, Angle angle, Azimuth azimuth)
		{			
			// Returns null for a data type the factory has no mapping for; callers must check
			// before using the pick.
			PickBase pick = CreateDataType(pickSet, dataType);
			
			if (pick != null)
			{
				// Population only runs on a created pick, so an unknown type yields null rather
				// than an exception here.
				PopulateDataType(pick, depth, angle, azimuth);
			}
			
			return pick;
		}
		
		/// <summary>
		/// Creates a given data type
		/// </summary>
		/// <param name="pickSet">The pickset to add the data type to</param>
		/// <param name="dataType">The data type to create</param>
		/// <returns></returns>
		public static PickBase CreateDataType(ImagePickSet pickSet, DataTypes dataType)
		{
			// Every type in this switch that should be placed on the image needs a case; anything
			// not listed falls to the default and yields null.
			switch (dataType)
			{
					#region SurfaceTypes

					// Surfaces
					case DataTypes.BedBoundary:
					case DataTypes.StackedBedBoundaries:
					case DataTypes.BoundingSurface:
					case DataTypes.ErosionSurface:
					case DataTypes.ScourSurface:
					case DataTypes.LithologyBoundary:
					case DataTypes.Unconformity:
					
						// Bedding
					case DataTypes.PlanarBedding:
					case DataTypes.LowAngleCrossbed:
					case DataTypes.HighAngleCrossbed:
					case DataTypes.SlumpedBedding:
					case DataTypes.DeformedBedding:
					
						// Slump features
					case DataTypes.SlumpAxialPlane:
					case DataTypes.DetachmentSurface:
					case DataTypes.Injectite:	
					
					// Fractures
					case DataTypes.Fracture:
					case DataTypes.MixedModeFracture:
					case DataTypes.ClosedFracture:
					case DataTypes.OpenFracture:
					case DataTypes.TensionGash:
					case DataTypes.Joint:
					case DataTypes.PinnateJoint:
					case DataTypes.ContainedJoint:
					case DataTypes.FaultPlane:
					case DataTypes.NormalFault:
					case DataTypes.ReverseFault:
					case DataTypes.PolyphaseSlip:
					
						// Deformation
					case DataTypes.Stylolite:
					case DataTypes.Slickolite:
					case DataTypes.DeformationBand:
					case DataTypes.DrillingInducedFracture:
					case DataTypes.DrillingEnhancedFracture:
					case DataTypes.PetalFracture:
						// All of these share one record shape: a surface with depth and planar
						// orientation.
						return new SurfaceType(dataType, pickSet);
					
						#endregion
					#region SurfaceTraceTypes
					
					case DataTypes.TensileFeature:
						// TensileFeature is the only type built as a SurfaceTraceType, so
						// PopulateDataType sets neither its surface nor its planar orientation.
						return new SurfaceTraceType(dataType, pickSet,false,true);
						#endregion
					#region BedType
					
						// Bedding types
					case DataTypes.Bed:
					case DataTypes.FaultDamageZone:
						// Beds and fault damage zones are not SurfaceType or
						// ImportedNonPlanarType, so PopulateDataType only sets their nominal
						// depth.
						return new BedType(dataType, pickSet);
						#endregion
					#region ImportedNonPlanarType
						// Generic data points
					case DataTypes.Vug:
					case DataTypes.Clast:
					case DataTypes.Fossil:
					case DataTypes.Crystal:
					case DataTypes.UnknownFeature:
						return new ImportedNonPlanarType(dataType, pickSet);
						#endregion
					#region DrillingType
						// Drilling types
					case DataTypes.BreakoutVector:
						// Drilling types are created as ImportedNonPlanarType, so they receive an
						// orientation from PopulatePlanarOrientation just like the generic data
						// points above.
						return new ImportedNonPlanarType(dataType, pickSet);
					case DataTypes.BreakoutAxis:
						return new ImportedNonPlanarType(dataType, pickSet);
					case DataTypes.KeySeat:
						return new ImportedNonPlanarType(dataType, pickSet);
					case DataTypes.Hole:
						return new ImportedNonPlanarType(dataType, pickSet);
						#endregion

					// DipMeter
					case DataTypes.UnknownPlanarFeature:
					case DataTypes.ComputedDip:
					case DataTypes.AutoDip:
					case DataTypes.MeanDip:
						return new SurfaceType(dataType, pickSet);

					// Other stuff
					case DataTypes.TectonicStrain:
					case DataTypes.InducedStrain:
					case DataTypes.Suture:
						return new SurfaceType(dataType, pickSet);
						
					default:
						// Includes TensileFracture, which IsPlanarFeature reports as non-planar
						// but which this factory does not create.
						return null;
			}
		}
		#endregion

		#region IsPlanarFeature
		/// <summary>
		/// Checks if the provided dataType represents a planar feature.
		/// </summary>
		/// <param name="dataType">Data type to check.</param>
		/// <returns>Returns whether the provided dataType represents a supported planar feature.</returns>
		public static bool IsPlanarFeature(DataTypes dataType)
		{
			// Defaults to planar, so a type added to the enum counts as planar until it is listed
			// here.
			switch (dataType)
			{
				// Non-planar features
				case DataTypes.Vug:
				case DataTypes.Clast:
				case DataTypes.Fossil:
				case DataTypes.Crystal:
				case DataTypes.BreakoutVector:
				case DataTypes.BreakoutAxis:
				case DataTypes.KeySeat:
				case DataTypes.Hole:
				case DataTypes.UnknownFeature:
				case DataTypes.TensileFracture:
				case DataTypes.TensileFeature:
					return false;
                default:
				    return true;
			}
		}
		#endregion

		#region CreateDataType With Name
		/// <summary>
		/// Creates a given data type
		/// </summary>
		/// <param name="pickSet">The pickset to add the data type to</param>
		/// <param name="dataType">The data type to create</param>
		/// <param name="depth">The nominal depth to create the pick at</param>
		/// <param name="angle">The angle of the data type</param>
		/// <param name="azimuth">The azimuth of the data type</param>
		/// <returns></returns>
		public static PickBase CreateDataType(ImagePickSet pickSet, DataTypes dataType, string dataTypeName, Scalar depth, Angle angle, Azimuth azimuth)
		{			
			PickBase newDataType = CreateDataType(pickSet, dataType, depth, angle, azimuth);

			if (newDataType != null)
			{
				// The name is set after population so a user-defined label replaces the default
				// name of the type.
				newDataType.Name = dataTypeName;
			}

			return newDataType;
		}
		#endregion

		#region PopulateDataType
		// PopulateDataType for PickBase
		public static void PopulateDataType(PickBase pick, Scalar depth, Angle angle, Azimuth azimuth)
		{
			// A null depth leaves the pick's existing nominal depth in place.
			if (depth != null)
			{
				// Unit and value are copied onto the existing Scalar instead of replacing it, so
				// other holders of that object see the change.
				pick.NominalDepth.Unit = depth.Unit;
				pick.NominalDepth.Value = depth.Value;
			}

			if (pick is SurfaceType)
			{
				// The surface keeps its own depth, which is copied from the pick and not shared,
				// so it must be set after the pick's depth above.
				PopulateSurface(pick, (pick as SurfaceType).Surface, angle, azimuth);
			}

			if (pick is ImportedNonPlanarType)
			{
				PopulatePlanarOrientation(pick, (pick as ImportedNonPlanarType).PlanarOrientation, angle, azimuth);
			}
		}

		// Populate Properties for SurfaceTypes
		private static void PopulateSurface(PickBase pick, Surface surface, Angle angle, Azimuth azimuth)
		{
			// Copies the pick depth that was just set; if the depth passed in was null, this is
			// whatever depth the pick already had.
			surface.NominalDepth.Unit = pick.NominalDepth.Unit;
			surface.NominalDepth.Value = pick.NominalDepth.Value;

			PopulatePlanarOrientation(pick, surface.PlanarOrientation, angle, azimuth);
		}

		// Populate Properties for SurfaceTraceTypes
		private static void PopulatePlanarOrientation(PickBase pick, PlanarOrientation planarOrientation, Angle angle, Azimuth azimuth)
		{
			// Orientation is all or nothing: if either angle or azimuth is null, neither is
			// written and the top and bottom depth units are left alone.
			if (angle != null && azimuth != null)
			{
				planarOrientation.Angle.Unit = angle.Unit;
				planarOrientation.Angle.Value = angle.Value;

				planarOrientation.Azimuth.Unit = azimuth.Unit;
				planarOrientation.Azimuth.Value = azimuth.Value;

				// Only the units of the top and bottom depths are aligned with the nominal depth;
				// their values are not set here.
				pick.TopDepth.Unit = pick.NominalDepth.Unit;
				pick.BottomDepth.Unit = pick.NominalDepth.Unit;
			}

		}
		#endregion
		#endregion

		#region Data conversion functions ...
		// Some functions to help convert string values into enum values when importing data
		#region MapQuality
		public static double MapQuality(double value)
		{
			// -999 is GTE export code for  no value
			if (value == -999)
			{
				// Missing quality is treated as the lowest quality rather than being rejected.
				return 0;
			}

			// Cap at 1
			value = Math.Min(value, 1);

			// Cap at 0
			value = Math.Max(value, 0);

			return value;
		}
		#endregion

		#region MapDataType (no name)
		// Without Data Type names

		// Map value to data type without name
		public static DataTypes MapDataType(Double value, System.Collections.Generic.Dictionary<string, DataTypes> dataTypeMappings, DataTypes defaultDataType)
		{
			// The number is turned into text with the current culture, so keys must match that
			// formatting; for example 3.0 becomes "3", not "3.0".
			return MapDataType(value.ToString(), dataTypeMappings, defaultDataType);
		}

		// Map value to data type without name
		public static DataTypes MapDataType(string value, System.Collections.Generic.Dictionary<string, DataTypes> dataTypeMappings, DataTypes defaultDataType)
		{
			// The match is a linear scan ignoring case and surrounding whitespace, so keys that
			// differ only in case or spacing are duplicates and the first one found in the
			// enumeration wins.
			foreach (System.Collections.Generic.KeyValuePair<string, DataTypes> pair in dataTypeMappings)
			{
				// A null value or key throws here.
				if (value.ToLower().Trim() == pair.Key.ToLower().Trim())
				{
					return (pair.Value);
				}
			}

			// Unmatched or empty input returns the caller's default rather than failing.
			return defaultDataType;
		}
		#endregion
		
		#region MapDataType (with Name)
		// With Data Type names

		// Map value to data type with name
		public static DataTypeInfo MapDataType(Double value, System.Collections.Generic.Dictionary<string, DataTypeInfo> dataTypeMappings, DataTypes defaultDataType)
		{
			return MapDataType(value.ToString(), dataTypeMappings, defaultDataType);
		}

		// Map value to data type with name
		public static DataTypeInfo MapDataType(string value, System.Collections.Generic.Dictionary<string, DataTypeInfo> dataTypeMappings, DataTypes defaultDataType)
		{
			foreach (System.Collections.Generic.KeyValuePair<string, DataTypeInfo> data in dataTypeMappings)
			{
				// A matching key with a null entry is skipped, so the search continues and can end
				// at the default.
				if ((value.ToLower().Trim() == data.Key.ToLower().Trim()) && data.Value != null)
				{
					return (data.Value);
				}
			}

			// Default
			DataTypeInfo info = new DataTypeInfo();
			info.Name = PickBase.TypeAsString(defaultDataType);
			info.DataType = defaultDataType;
			return (info);
		}
		#endregion
		#endregion
	}
}
