/*
 * Static helpers for image picks, grouped into four kinds. Switch tables classify a DataTypes
 * value: whether it has a dip, a boundary or a fill, which pick tool and sub-type go with it, and
 * whether it is a bed boundary. Copy routines transfer measurement objects field by field, with
 * composite copies such as CopyTrace and CopySurface built from CopyScalar, CopyAngle and
 * CopyVector. Factory and lookup helpers create a PickBase of the right class, register it in a
 * pick set and find beds bounded by a pick. Depth routines read well and tool curves to shift pick
 * depths and compute a breakout plunge. The class has no fields, so each method depends only on
 * its arguments and the objects reachable from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting;
using FENVITEC.IP.Database;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using FENVITEC.ThirdParty.GeneralMatrix;
using FENVITEC.IP.Folders;
using Measurement = FENVITEC.IP.ImageAnalysis.Data.Measurements.Measurement;
using AngleMode = FENVITEC.IP.ImageAnalysis.Data.DipOrientator.Orientation;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
	/// <summary>
	/// The classification methods below are separate switch tables over the same DataTypes enum and
	/// do not share a list. A new enum value therefore has to be added to each table that should
	/// know it. A value a table does not name either falls to that table's default branch or leaves
	/// its result at Undefined.
	/// </summary>
	public class DataUtils
    {
		/// <summary>
		/// Only Bed, Zone and FaultDamageZone return false. Every other DataTypes value returns
		/// true, including values that no other table in this class handles.
		/// </summary>
		public static bool HasDip(DataTypes.DataTypes dataType)
		{
			switch (dataType)
			{
				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.Zone:
				case DataTypes.DataTypes.FaultDamageZone:
					return (false);

				default:
					return (true);
			}
		}

		/// <summary>
		/// Zone reports a boundary here even though HasDip reports no dip for it. Bed and
		/// FaultDamageZone report neither a dip nor a boundary.
		/// </summary>
		public static bool HasBoundary(DataTypes.DataTypes dataType)
		{
			switch (dataType)
			{
				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
					return (false);

				default:
					return (true);
			}
		}

		/// <summary>
		/// This table has the opposite default to HasDip and HasBoundary: only the listed types
		/// return true. Any other value returns false, including plain planar types such as
		/// Fracture or Bedding.
		/// </summary>
		public static bool HasFill(DataTypes.DataTypes dataType)
		{
			switch (dataType)
			{
				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.KeySeat:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Fossil:
				case DataTypes.DataTypes.Crystal:
				case DataTypes.DataTypes.BreakoutAxis:
				case DataTypes.DataTypes.BreakoutVector:
				case DataTypes.DataTypes.Hole:
				case DataTypes.DataTypes.UnknownFeature:
				case DataTypes.DataTypes.Zone:
				case DataTypes.DataTypes.TensileFracture:
					return (true);

				default:
					return (false);
			}
		}

		/// <summary>
		/// Maps a type to the pick tool used for it in menus. PickTypeFromDataType sends Hole to
		/// Hole and Vug, Clast, Fossil, Crystal and UnknownFeature to Area, but this table sends
		/// all of them to BreakoutVector. Joint is not named here, so it returns Undefined even
		/// though CreateDataType builds a surface for it.
		/// </summary>
		public static PickToolType MenuPickType(DataTypes.DataTypes dataType)
		{
			// There is no default branch, so Undefined is returned for any type the switch does
			// not name.
			PickToolType pickType = PickToolType.Undefined;

			switch (dataType)
			{
				case DataTypes.DataTypes.Fracture:
				case DataTypes.DataTypes.ClosedFracture:
				case DataTypes.DataTypes.OpenFracture:
				case DataTypes.DataTypes.MixedModeFracture:
				case DataTypes.DataTypes.FaultPlane:
				case DataTypes.DataTypes.Stylolite:
				case DataTypes.DataTypes.Slickolite:
				case DataTypes.DataTypes.ReverseFault:
				case DataTypes.DataTypes.NormalFault:
				case DataTypes.DataTypes.PolyphaseSlip:
				case DataTypes.DataTypes.PinnateJoint:
				case DataTypes.DataTypes.ContainedJoint:
				case DataTypes.DataTypes.DeformationBand:
				case DataTypes.DataTypes.Injectite:
				case DataTypes.DataTypes.PlanarBedding:
				case DataTypes.DataTypes.Bedding:
				case DataTypes.DataTypes.SurfaceTrace:
				case DataTypes.DataTypes.StylolitePeak:
				case DataTypes.DataTypes.LowAngleCrossbed:
				case DataTypes.DataTypes.HighAngleCrossbed:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.DetachmentSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.SlumpAxialPlane:
				case DataTypes.DataTypes.SlumpedBedding:
				case DataTypes.DataTypes.DeformedBedding:
				case DataTypes.DataTypes.TensionGash:
				case DataTypes.DataTypes.DrillingInducedFracture:
				case DataTypes.DataTypes.DrillingEnhancedFracture:
				case DataTypes.DataTypes.PetalFracture:
				case DataTypes.DataTypes.Unconformity:
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.UnknownPlanarFeature:
				case DataTypes.DataTypes.AutoDip:
				case DataTypes.DataTypes.MeanDip:
				case DataTypes.DataTypes.ComputedDip:
				case DataTypes.DataTypes.TensileFeature:
				{
					// TensileFeature is grouped with the planar types here, but MenuPickSubType
					// gives it its own TensileFeature sub-type.
					pickType = PickToolType.Surface;
					break;
				}

				case DataTypes.DataTypes.BreakoutAxis:
				{
					pickType = PickToolType.BreakoutAxis;
					break;
				}

				case DataTypes.DataTypes.KeySeat:
				{
					pickType = PickToolType.KeySeat;
					break;
				}

				case DataTypes.DataTypes.BreakoutVector:
				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.Hole:
				case DataTypes.DataTypes.UnknownFeature:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Fossil:
				case DataTypes.DataTypes.Crystal:
				{
					pickType = PickToolType.BreakoutVector;
					break;
				}

				case DataTypes.DataTypes.TensileFracture:
				{
					pickType = PickToolType.BreakoutOmega;
					break;
				}

				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
				case DataTypes.DataTypes.Zone:
				{
					pickType = PickToolType.Zone;
					break;
				}
			}

			return (pickType);
		}

		/// <summary>
		/// Returns several sub-type flags combined with bitwise OR, for example Simple | Point |
		/// Trace | Partial for planar types. StandardPickSubType usually returns a narrower value
		/// for the same type. Because the result is a combination, a caller testing for one mode
		/// must mask it rather than compare it for equality.
		/// </summary>
		public static PickToolSubType MenuPickSubType(DataTypes.DataTypes dataType)
		{
			PickToolSubType toolSubType = PickToolSubType.Undefined;

			switch (dataType)
			{
				case DataTypes.DataTypes.Fracture:
				case DataTypes.DataTypes.ClosedFracture:
				case DataTypes.DataTypes.OpenFracture:
				case DataTypes.DataTypes.MixedModeFracture:
				case DataTypes.DataTypes.FaultPlane:
				case DataTypes.DataTypes.Stylolite:
				case DataTypes.DataTypes.Slickolite:
				case DataTypes.DataTypes.ReverseFault:
				case DataTypes.DataTypes.NormalFault:
				case DataTypes.DataTypes.PolyphaseSlip:
				case DataTypes.DataTypes.PinnateJoint:
				case DataTypes.DataTypes.ContainedJoint:
				case DataTypes.DataTypes.DeformationBand:
				case DataTypes.DataTypes.Injectite:
				case DataTypes.DataTypes.PlanarBedding:
				case DataTypes.DataTypes.Bedding:
				case DataTypes.DataTypes.SurfaceTrace:
				case DataTypes.DataTypes.StylolitePeak:
				case DataTypes.DataTypes.LowAngleCrossbed:
				case DataTypes.DataTypes.HighAngleCrossbed:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.DetachmentSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.SlumpAxialPlane:
				case DataTypes.DataTypes.SlumpedBedding:
				case DataTypes.DataTypes.DeformedBedding:
				case DataTypes.DataTypes.TensionGash:
				case DataTypes.DataTypes.DrillingInducedFracture:
				case DataTypes.DataTypes.DrillingEnhancedFracture:
				case DataTypes.DataTypes.PetalFracture:
				case DataTypes.DataTypes.Unconformity:
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.UnknownPlanarFeature:
				case DataTypes.DataTypes.AutoDip:
				case DataTypes.DataTypes.MeanDip:
				case DataTypes.DataTypes.ComputedDip:
				{
					// TensileFeature is missing from this group and gets its own case further
					// down, unlike in MenuPickType where it sits with the planar types.
					toolSubType = PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.Trace | PickToolSubType.Partial;
					break;
				}

				case DataTypes.DataTypes.BreakoutAxis:
				{
					toolSubType = PickToolSubType.Simple | PickToolSubType.Point;
					break;
				}

				case DataTypes.DataTypes.KeySeat:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				// BreakoutVector and Hole here, and the area-like group in the next case, produce
				// the same flag set. The two groups are only kept as separate cases.
				case DataTypes.DataTypes.BreakoutVector:
				case DataTypes.DataTypes.Hole:
				{
					toolSubType = PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.Trace;
					break;
				}

				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.UnknownFeature:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Crystal:
				case DataTypes.DataTypes.Fossil:
				{
					toolSubType = PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.Trace;
					break;
				}

				case DataTypes.DataTypes.TensileFracture:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.TensileFeature:
				{
					toolSubType = PickToolSubType.TensileFeature;
					break;
				}

				// Bed and FaultDamageZone share the Zone tool in MenuPickType, yet they get Simple
				// | Point here. Zone alone gets Interval.
				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
				{
					toolSubType = PickToolSubType.Simple | PickToolSubType.Point;
					break;
				}

				case DataTypes.DataTypes.Zone:
				{
					toolSubType = PickToolSubType.Interval;
					break;
				}
			}

			return (toolSubType);
		}

        /// <summary>
        /// Gives the default sub-type for a type. Fracture-like planar types default to Trace,
        /// while bedding-like and computed dip types default to Simple | Point | Partial. As a
        /// result, the same PickToolType.Surface tool starts in a different mode depending on the
        /// type.
        /// </summary>
        public static PickToolSubType StandardPickSubType(DataTypes.DataTypes dataType)
        {
            PickToolSubType toolSubType = PickToolSubType.Undefined;

            switch (dataType)
            {
                case DataTypes.DataTypes.Fracture:
                case DataTypes.DataTypes.ClosedFracture:
                case DataTypes.DataTypes.OpenFracture:
                case DataTypes.DataTypes.MixedModeFracture:
                case DataTypes.DataTypes.FaultPlane:
                case DataTypes.DataTypes.Stylolite:
                case DataTypes.DataTypes.Slickolite:
                case DataTypes.DataTypes.ReverseFault:
                case DataTypes.DataTypes.NormalFault:
                case DataTypes.DataTypes.PolyphaseSlip:
                case DataTypes.DataTypes.PinnateJoint:
                case DataTypes.DataTypes.ContainedJoint:
                case DataTypes.DataTypes.DeformationBand:
                case DataTypes.DataTypes.TensionGash:
                case DataTypes.DataTypes.DrillingInducedFracture:
                case DataTypes.DataTypes.DrillingEnhancedFracture:
                case DataTypes.DataTypes.PetalFracture:
                case DataTypes.DataTypes.UnknownPlanarFeature:
                {
                    toolSubType = PickToolSubType.Trace;
                    break;
                }

                // BreakoutAxis, KeySeat, BreakoutVector, Hole and TensileFracture all default to
                // Simple, although MenuPickSubType offers more flags for some of them.
                case DataTypes.DataTypes.BreakoutAxis:
                {
                    toolSubType = PickToolSubType.Simple;
                    break;
                }

                case DataTypes.DataTypes.KeySeat:
                {
                    toolSubType = PickToolSubType.Simple;
                    break;
                }

                case DataTypes.DataTypes.BreakoutVector:
                case DataTypes.DataTypes.Hole:
                {
                    toolSubType = PickToolSubType.Simple;
                    break;
                }

                // The area-like types default to Trace, so their outline is drawn rather than
                // picked as a single point.
                case DataTypes.DataTypes.UnknownFeature:
                case DataTypes.DataTypes.Vug:
                case DataTypes.DataTypes.Clast:
                case DataTypes.DataTypes.Crystal:
                case DataTypes.DataTypes.Fossil:
                {
                    toolSubType = PickToolSubType.Trace;
                    break;
                }

                case DataTypes.DataTypes.TensileFracture:
                {
                    toolSubType = PickToolSubType.Simple;
                    break;
                }

                case DataTypes.DataTypes.TensileFeature:
                {
                    toolSubType = PickToolSubType.TensileFeature;
                    break;
                }

                case DataTypes.DataTypes.StylolitePeak:
                case DataTypes.DataTypes.ComputedDip:
                case DataTypes.DataTypes.SurfaceTrace:
                case DataTypes.DataTypes.Bedding:
                case DataTypes.DataTypes.Injectite:
                case DataTypes.DataTypes.PlanarBedding:
                case DataTypes.DataTypes.LowAngleCrossbed:
                case DataTypes.DataTypes.HighAngleCrossbed:
                case DataTypes.DataTypes.BoundingSurface:
                case DataTypes.DataTypes.ErosionSurface:
                case DataTypes.DataTypes.ScourSurface:
                case DataTypes.DataTypes.DetachmentSurface:
                case DataTypes.DataTypes.LithologyBoundary:
                case DataTypes.DataTypes.SlumpAxialPlane:
                case DataTypes.DataTypes.SlumpedBedding:
                case DataTypes.DataTypes.DeformedBedding:
                case DataTypes.DataTypes.Unconformity:
                case DataTypes.DataTypes.BedBoundary:
                case DataTypes.DataTypes.AutoDip:
                case DataTypes.DataTypes.MeanDip:
                {
					// Bed and FaultDamageZone below use this same combination. Zone is the only
					// type that defaults to Interval.
					toolSubType = PickToolSubType.Simple|PickToolSubType.Point|PickToolSubType.Partial;
                    break;
                }

                case DataTypes.DataTypes.Bed:
                case DataTypes.DataTypes.FaultDamageZone:
                {
					toolSubType = PickToolSubType.Simple|PickToolSubType.Point|PickToolSubType.Partial;
                    break;
                }

                case DataTypes.DataTypes.Zone:
                {
                    toolSubType = PickToolSubType.Interval;
                    break;
                }
            }

            return (toolSubType);
        }

		
		/// <summary>
		/// Copies only Value. Any other state of the target Sense is left unchanged.
		/// </summary>
		public static void CopySense(Sense from, Sense to)
		{
			to.Value = from.Value;
		}

		/// <summary>
		/// Copies the normalisation flag, then the unit, then the value. After that it copies four
		/// numeric-format settings one by one from the source's format to the target's format. Any
		/// other format settings on the target are left as they were.
		/// </summary>
		public static void CopyAngle(Angle from, Angle to)
		{
			to.AutoNormalise = from.AutoNormalise;

			to.Unit = from.Unit;
			to.Value = from.Value;

			NumericFormat fromFormat = from.GetNumericFormat();
			NumericFormat toFormat = to.GetNumericFormat();

			toFormat.DecimalPlaces = fromFormat.DecimalPlaces;
			toFormat.LeadingZeroes = fromFormat.LeadingZeroes;
			toFormat.IncludeSign = fromFormat.IncludeSign;
			toFormat.IncludeSymbols = fromFormat.IncludeSymbols;
		}

		/// <summary>
		/// Copies the Minimum and Maximum limits, then passes both objects to CopyAngle for the
		/// shared angle part; this works because a CustomisableAngle is accepted where an Angle is
		/// expected.
		/// </summary>
		public static void CopyCustomisableAngle(CustomisableAngle from, CustomisableAngle to)
		{
			to.Minimum = from.Minimum;
			to.Maximum = from.Maximum;

			CopyAngle(from, to);
		}

		public static bool AnglesMatch(Angle A, Angle B)
		{

			return (A.GetValue(A.Unit) == B.GetValue(B.Unit));
		}


		/// <summary>
		/// Follows the same pattern as CopyAngle but without the normalisation flag. Most composite
		/// copies below use this method, for example CopyAperture, CopyFillMaterial and
		/// CopyAbsoluteLocation.
		/// </summary>
		public static void CopyScalar(Scalar from, Scalar to)
		{
			to.Unit = from.Unit;
			to.Value = from.Value;
			NumericFormat fromFormat = from.GetNumericFormat();
			NumericFormat toFormat = to.GetNumericFormat();

			toFormat.DecimalPlaces = fromFormat.DecimalPlaces;
			toFormat.LeadingZeroes = fromFormat.LeadingZeroes;
			toFormat.IncludeSign = fromFormat.IncludeSign;
			toFormat.IncludeSymbols = fromFormat.IncludeSymbols;
		}

		/// <summary>
		/// Copies through the wrapped Scalar by hand instead of calling CopyScalar, then copies
		/// Comment. Both from.Scalar and to.Scalar must be non-null, because both are dereferenced.
		/// </summary>
		public static void CopyCustomScalar(CustomScalar from, CustomScalar to)
		{
			to.Scalar.Unit = from.Scalar.Unit;
			to.Scalar.Value = from.Scalar.Value;
			NumericFormat fromFormat = from.Scalar.GetNumericFormat();
			NumericFormat toFormat = to.Scalar.GetNumericFormat();

			toFormat.DecimalPlaces = fromFormat.DecimalPlaces;
			toFormat.LeadingZeroes = fromFormat.LeadingZeroes;
			toFormat.IncludeSign = fromFormat.IncludeSign;
			toFormat.IncludeSymbols = fromFormat.IncludeSymbols;

			to.Comment = from.Comment;
		}

		public static void CopyMeasurement(Measurement from, Measurement to)
		{
		}

        /// <summary>
        /// Distance is copied into the target's existing Distance object rather than replaced, so
        /// to.Distance must already exist before the call.
        /// </summary>
        public static void CopyAperture(DataTypes.Aperture from, DataTypes.Aperture to)
        {
            to.Source = from.Source;
            to.Interpreter = from.Interpreter;
            CopyScalar(from.Distance, to.Distance);
        }

        /// <summary>
        /// RelativeAge is written into the target's existing scalar, like Distance in CopyAperture,
        /// while Material and VolumetricPercentage are assigned directly.
        /// </summary>
        public static void CopyFillMaterial(DataTypes.FillMaterial from, DataTypes.FillMaterial to)
        {
            to.Material = from.Material;
            to.VolumetricPercentage = from.VolumetricPercentage;
            CopyScalar(from.RelativeAge, to.RelativeAge);
        }

		public static void CopyFluidConductivity(FluidConductivity from, FluidConductivity to)
		{
			to.Source = from.Source;
			to.Interpreter = from.Interpreter;
			CopyScalar(from.Conductivity, to.Conductivity);
		}

		/// <summary>
		/// All four fields are assigned directly. FeatureID links to another feature by value, and
		/// nothing here checks whether that feature exists.
		/// </summary>
		public static void CopyRelativeAge(RelativeAge from, RelativeAge to)
		{
			to.FeatureID = from.FeatureID;
			to.Relation = from.Relation;
			to.Nature = from.Nature;
			to.ObservedRelationship = from.ObservedRelationship;
		}

		/// <summary>
		/// This is the shared first step of CopyRake, CopyPlanarOrientation and CopyVector.
		/// Confidence is the only field it assigns directly.
		/// </summary>
		public static void CopyOrientation(Orientation from, Orientation to)
		{
			CopyMeasurement(from, to);
			to.Confidence = from.Confidence;
		}

		public static void CopyRake(Rake from, Rake to)
		{
			CopyOrientation(from, to);
			CopyAngle(from.Angle, to.Angle);
		}

		/// <summary>
		/// Copies the dip angle and the azimuth into the target's existing Angle objects.
		/// CopyAxialOrientation reuses this method without adding anything.
		/// </summary>
		public static void CopyPlanarOrientation(PlanarOrientation from, PlanarOrientation to)
		{
			CopyOrientation(from, to);
			CopyAngle(from.Angle, to.Angle);
			CopyAngle(from.Azimuth, to.Azimuth);
		}

		public static void CopyAxialOrientation(AxialOrientation from, AxialOrientation to)
		{
			CopyPlanarOrientation(from, to);
		}

		/// <summary>
		/// X and Y are assigned separately, while CopyCoordinate sets them together through Set.
		/// </summary>
		public static void CopyPoint2D(Point2D from, Point2D to)
		{
			to.Unit = from.Unit;
			to.X = from.X;
			to.Y = from.Y;

			NumericFormat fromFormat = from.GetNumericFormat();
			NumericFormat toFormat = to.GetNumericFormat();

			toFormat.DecimalPlaces = fromFormat.DecimalPlaces;
			toFormat.LeadingZeroes = fromFormat.LeadingZeroes;
			toFormat.IncludeSign = fromFormat.IncludeSign;
			toFormat.IncludeSymbols = fromFormat.IncludeSymbols;
		}

		/// <summary>
		/// Sets the unit before the coordinates, then sets both axes in one Set call, then copies
		/// the four format settings.
		/// </summary>
		public static void CopyCoordinate(Coordinate from, Coordinate to)
		{
			to.Unit = from.Unit;
			to.Set(from.X, from.Y);

			NumericFormat fromFormat = from.GetNumericFormat();
			NumericFormat toFormat = to.GetNumericFormat();

			toFormat.DecimalPlaces = fromFormat.DecimalPlaces;
			toFormat.LeadingZeroes = fromFormat.LeadingZeroes;
			toFormat.IncludeSign = fromFormat.IncludeSign;
			toFormat.IncludeSymbols = fromFormat.IncludeSymbols;
		}

		public static void CopyVector(Vector from, Vector to)
		{
			CopyOrientation(from, to);
			CopyAngle(from.Angle, to.Angle);
			CopyAngle(from.Azimuth, to.Azimuth);
		}

		/// <summary>
		/// Copies every location component into the target's existing sub-objects.
		/// RelativeReference is the only member assigned directly.
		/// </summary>
		public static void CopyAbsoluteLocation(AbsoluteLocation from, AbsoluteLocation to)
		{
			CopyCoordinate(from.Coordinate, to.Coordinate);
			CopyPoint2D(from.RelativeLocation, to.RelativeLocation);

			to.RelativeReference = from.RelativeReference;

			CopyScalar(from.MeasuredDepth, to.MeasuredDepth);
			CopyScalar(from.TravelTime, to.TravelTime);
		}

		/// <summary>
		/// Copies every part of one trace point. Because Deviation goes through CopyVector, its
		/// Confidence is copied as well as its angle and azimuth.
		/// </summary>
		public static void CopyRelativeLocation(RelativeLocation from, RelativeLocation to)
		{
			CopyScalar(from.MeasuredDepth, to.MeasuredDepth);
			CopyCustomisableAngle(from.Bearing, to.Bearing);
			CopyAngle(from.DipAngle, to.DipAngle);
			CopyScalar(from.Distance, to.Distance);
			CopyVector(from.Deviation, to.Deviation);
			CopySense(from.Relationship, to.Relationship);
		}

		/// <summary>
		/// Builds a new list of new Point values. An empty input gives an empty list, while a null
		/// input makes the foreach throw NullReferenceException.
		/// </summary>
		public static List<Point> CopyPoints(List<Point> points)
		{
			List<Point> newPoints = new List<Point>();

			foreach (Point oldPoint in points)
			{
				newPoints.Add(new Point(oldPoint.X, oldPoint.Y));
			}

			return (newPoints);
		}

		/// <summary>
		/// The target's points are cleared first, so the copy replaces them rather than appending.
		/// Each source point is copied into a newly constructed RelativeLocation, so afterwards the
		/// two traces share no RelativeLocation objects.
		/// </summary>
		public static void CopyTrace(Trace from, Trace to)
		{
			to.Points.Clear();
			to.Relative = from.Relative;
			to.Closed = from.Closed;
			to.Reference.Value = from.Reference.Value;

			foreach (RelativeLocation fromt in from.Points)
			{
				RelativeLocation toint = new RelativeLocation();
				CopyRelativeLocation(fromt, toint);
				to.Points.Add(toint);
			}
		}

		/// <summary>
		/// Clears the destination list, then appends one new Trace per source trace, in source
		/// order. An empty source leaves the destination empty.
		/// </summary>
		public static void CopyTraceList(List<Trace> from, List<Trace> to)
		{
			to.Clear();

			foreach (Trace fromt in from)
			{
				Trace toint = new Trace();
				CopyTrace(fromt, toint);
				to.Add(toint);
			}
		}

		/// <summary>
		/// Copies the orientation and the nominal depth, then rebuilds both truncation ID lists. An
		/// existing target list is cleared. A target list is only created when the source has at
		/// least one ID, so a null or empty source leaves a null target list null and an existing
		/// target list empty.
		/// </summary>
		public static void CopySurface(Surface from, Surface to)
		{
			CopyPlanarOrientation(from.PlanarOrientation, to.PlanarOrientation);
			CopyScalar(from.NominalDepth, to.NominalDepth);

			if (to.UpholeTruncationIDs != null)
			{
				to.UpholeTruncationIDs.Clear();
			}
            // Guids are value types, so the copied IDs stay independent of the source list
            // afterwards.
            if (from.UpholeTruncationIDs != null)
            {
            	// Keep track of associated truncations...
                foreach (Guid truncGuid in from.UpholeTruncationIDs)
                {
                    if (to.UpholeTruncationIDs == null)
                    {
                        to.UpholeTruncationIDs = new List<Guid>();
                    }
                    to.UpholeTruncationIDs.Add(truncGuid);
                }
            }

			if (to.DownholeTruncationIDs != null)
			{
				to.DownholeTruncationIDs.Clear();
			}
			if (from.DownholeTruncationIDs != null)
			{
				// Keep track of associated truncations...
                foreach (Guid truncGuid in from.DownholeTruncationIDs)
				{
					if (to.DownholeTruncationIDs == null)
					{
                        to.DownholeTruncationIDs = new List<Guid>();
					}
					to.DownholeTruncationIDs.Add(truncGuid);
				}
			}
		}

		/// <summary>
		/// Creates a new pick of the class that matches the type, attached to pickSet but not added
		/// to it; SetDataType does the adding. The trace flag only matters for the planar group.
		/// The parallel flag is only passed on for traced planar picks.
		/// </summary>
		public static PickBase CreateDataType(ImagePickSet pickSet, DataTypes.DataTypes dataType, bool trace, bool parallel)
		{
			PickBase item = null;

			switch (dataType)
			{
				case DataTypes.DataTypes.Bed:
				{
					item = new BedType(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.UnknownFeature:
				{
					item = new AreaType(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.Fracture:
				case DataTypes.DataTypes.ClosedFracture:
				case DataTypes.DataTypes.OpenFracture:
				case DataTypes.DataTypes.MixedModeFracture:
				case DataTypes.DataTypes.FaultPlane:
				case DataTypes.DataTypes.Stylolite:
				case DataTypes.DataTypes.Slickolite:
				case DataTypes.DataTypes.ReverseFault:
				case DataTypes.DataTypes.NormalFault:
				case DataTypes.DataTypes.PolyphaseSlip:
				case DataTypes.DataTypes.PinnateJoint:
				case DataTypes.DataTypes.ContainedJoint:
				case DataTypes.DataTypes.DeformationBand:
				case DataTypes.DataTypes.Injectite:
				case DataTypes.DataTypes.Bedding:
				case DataTypes.DataTypes.SurfaceTrace:
				case DataTypes.DataTypes.StylolitePeak:
				case DataTypes.DataTypes.PlanarBedding:
				case DataTypes.DataTypes.LowAngleCrossbed:
				case DataTypes.DataTypes.HighAngleCrossbed:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.DetachmentSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.SlumpAxialPlane:
				case DataTypes.DataTypes.DeformedBedding:
				case DataTypes.DataTypes.SlumpedBedding:
				case DataTypes.DataTypes.TensionGash:
				case DataTypes.DataTypes.DrillingInducedFracture:
				case DataTypes.DataTypes.DrillingEnhancedFracture:
				case DataTypes.DataTypes.PetalFracture:
				case DataTypes.DataTypes.Unconformity:
				case DataTypes.DataTypes.Joint:
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.UnknownPlanarFeature:
				case DataTypes.DataTypes.AutoDip:
				case DataTypes.DataTypes.MeanDip:
				case DataTypes.DataTypes.ComputedDip:
				{
					// The same DataTypes value can become either a SurfaceTraceType or a
					// SurfaceType. PickSubTypeFromItem later relies on this runtime class to
					// report Trace or Simple.
					if (trace)
					{
						item = new SurfaceTraceType(dataType, pickSet,parallel);
					}
					else
					{
						item = new SurfaceType(dataType, pickSet);
					}
					break;
				}
				// TensileFeature is always built as a SurfaceTraceType with fixed false and true
				// arguments, whatever the trace and parallel arguments say.
				case DataTypes.DataTypes.TensileFeature:
				{
					item = new SurfaceTraceType(dataType, pickSet, false,true);
					break;
				}
				case DataTypes.DataTypes.FaultDamageZone:
				{
					item =  new BedType(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Fossil:
				case DataTypes.DataTypes.Crystal:
				{
					item = new AreaType(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.BreakoutAxis:
				{
					item = new BreakoutAxis(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.BreakoutVector:
				case DataTypes.DataTypes.Hole:
				{
					item = new BreakoutVector(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.KeySeat:
				{
					item = new KeySeatType(dataType, pickSet);
					break;
				}

				// TensileFracture uses the BreakoutVector class, the same as BreakoutVector and
				// Hole, even though its pick tool is BreakoutOmega.
				case DataTypes.DataTypes.TensileFracture:
				{
					item = new BreakoutVector(dataType, pickSet);
					break;
				}

				case DataTypes.DataTypes.Zone:
				{
					item = new ZoneType(dataType, pickSet);
					break;
				}
			}

			// Types with no case here, for example Core or Line, leave item null, and the caller
			// gets null back. Only a pick that was actually created has its Quality set to 1.0.
			if (item != null)
			{
				item.Quality = 1.0f;
			}

			return (item);
		}

        /// <summary>
        /// Returns the pick to use for newType. When dataType is null, a new pick is created and
        /// registered in pickSet.DataTypes under its ID. Otherwise the given pick is reused and is
        /// not added again here. Either way, SetType is then called with newType and udName.
        /// </summary>
        public static PickBase SetDataType(ImagePickSet pickSet, PickBase dataType, DataTypes.DataTypes newType, string udName, bool trace, bool parallel)
        {
            PickBase result = null;
            if (dataType == null)
            {
                result = CreateDataType(pickSet, newType, trace, parallel);
                // If CreateDataType returns null for an unsupported type, nothing is registered
                // and the method returns null.
                if (result != null)
                {
                    pickSet.DataTypes.Add(result.ID, result);
                }
            }
            else
            {
                result = dataType;
            }

            if (result != null)
            {
                // An existing pick keeps its class, for example SurfaceType, even when newType
                // would have created a different class through CreateDataType; only its type is
                // changed through SetType.
                result.SetType(newType, udName);
            }
            return (result);
        }

		/// <summary>
		/// These are the six types treated as bed boundaries. The overload that takes a PickBase
		/// also requires the pick to be a SurfaceType.
		/// </summary>
		public static bool IsBedBoundary(DataTypes.DataTypes dataType)
		{
			switch (dataType)
			{
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.AutoDip:
					return (true);

				default:
					return (false);
			}
		}

		/// <summary>
		/// The answer depends only on the pick's drawing style: it is true only when
		/// PointDrawingStyle is Star, whatever the pick's Type is.
		/// </summary>
		public static bool IsBreakoutPropeller(PickBase dataType)
		{
			if (dataType.ItemStyle.PointDrawingStyle == PointDrawingStyle.Star)
			{
				return (true);
			}

			return (false);
		}

		/// <summary>
		/// Both conditions must hold, so a listed type whose runtime class is not SurfaceType
		/// returns false.
		/// </summary>
		public static bool IsBedBoundary(PickBase dataType)
		{
            return (IsBedBoundary(dataType.Type) && dataType is SurfaceType);
		}

        public static bool IsPlanarFeature(PickBase dataType)
        {
            return (dataType is SurfaceType);
        }

		/// <summary>
		/// Returns null for any pick that is not a SurfaceType. Callers such as CanAbutOrTruncate
		/// test the result for null.
		/// </summary>
		public static Surface GetSurface(PickBase dataType)
		{
			if (dataType is SurfaceType)
			{
                return ((dataType as SurfaceType).Surface);
			}

			return (null);
		}

		/// <summary>
		/// TraceBase is tested before AreaType, and the first match supplies the trace. Any other
		/// class gives null.
		/// </summary>
		public static Trace GetTrace(PickBase dataType)
		{
			if (dataType is TraceBase)
			{
				return ((dataType as TraceBase).Trace);
			}
			else if (dataType is AreaType)
			{
				return (((dataType as AreaType).Trace));
			}

			return (null);
		}

		/// <summary>
		/// Only a SurfaceTraceType carries a list of traces. Every other class, including
		/// SurfaceType, gives null rather than an empty list.
		/// </summary>
		public static List<Trace> GetTraces(PickBase dataType)
		{
			if (dataType is SurfaceTraceType)
			{
                return ((dataType as SurfaceTraceType).Traces);
			}

			return (null);
		}

		public static Sense GetFacingDirection(PickBase dataType)
		{
			return (null);
		}

		public static List<string> GetLithology(PickBase dataType)
		{
			List<string> lithologies = new List<string>();

			return (lithologies);
		}

		/// <summary>
		/// Maps a type to its pick tool for an existing item. Hole gets its own Hole tool and the
		/// area-like types get Area, which differs from MenuPickType. Any type that is not listed
		/// goes to the default branch and returns Undefined.
		/// </summary>
		public static PickToolType PickTypeFromDataType(DataTypes.DataTypes dataType)
		{
			PickToolType pickType = PickToolType.Undefined;

			switch (dataType)
			{
				case DataTypes.DataTypes.Fracture:
				case DataTypes.DataTypes.ClosedFracture:
				case DataTypes.DataTypes.OpenFracture:
				case DataTypes.DataTypes.MixedModeFracture:
				case DataTypes.DataTypes.FaultPlane:
				case DataTypes.DataTypes.Stylolite:
				case DataTypes.DataTypes.Slickolite:
				case DataTypes.DataTypes.ReverseFault:
				case DataTypes.DataTypes.NormalFault:
				case DataTypes.DataTypes.PolyphaseSlip:
				case DataTypes.DataTypes.PinnateJoint:
				case DataTypes.DataTypes.ContainedJoint:
				case DataTypes.DataTypes.DeformationBand:
				case DataTypes.DataTypes.Injectite:
				case DataTypes.DataTypes.PlanarBedding:
				case DataTypes.DataTypes.Bedding:
				case DataTypes.DataTypes.SurfaceTrace:
				case DataTypes.DataTypes.StylolitePeak:
				case DataTypes.DataTypes.LowAngleCrossbed:
				case DataTypes.DataTypes.HighAngleCrossbed:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.DetachmentSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.SlumpAxialPlane:
				case DataTypes.DataTypes.SlumpedBedding:
				case DataTypes.DataTypes.DeformedBedding:
				case DataTypes.DataTypes.TensionGash:
				case DataTypes.DataTypes.DrillingInducedFracture:
				case DataTypes.DataTypes.DrillingEnhancedFracture:
				case DataTypes.DataTypes.PetalFracture:
				case DataTypes.DataTypes.Unconformity:
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.UnknownPlanarFeature:
				case DataTypes.DataTypes.AutoDip:
				case DataTypes.DataTypes.MeanDip:
				case DataTypes.DataTypes.ComputedDip:
				case DataTypes.DataTypes.TensileFeature:
				{
					pickType = PickToolType.Surface;
					break;
				}

				case DataTypes.DataTypes.BreakoutVector:
				{
					pickType = PickToolType.BreakoutVector;
					break;
				}

				case DataTypes.DataTypes.BreakoutAxis:
				{
					pickType = PickToolType.BreakoutAxis;
					break;
				}

				case DataTypes.DataTypes.TensileFracture:
				{
					pickType = PickToolType.BreakoutOmega;
					break;
				}

				case DataTypes.DataTypes.KeySeat:
				{
					pickType = PickToolType.KeySeat;
					break;
				}

				case DataTypes.DataTypes.Hole:
				{
					pickType = PickToolType.Hole;
					break;
				}

				case DataTypes.DataTypes.UnknownFeature:
				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Fossil:
				case DataTypes.DataTypes.Crystal:
				{
					pickType = PickToolType.Area;
					break;
				}

				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
				case DataTypes.DataTypes.Zone:
				{
					pickType = PickToolType.Zone;
					break;
				}

				default:
				{
					break;
				}
			}

			return (pickType);
		}

		/// <summary>
		/// Only the pick's Type is used, so the pick's runtime class has no effect on the result,
		/// unlike PickSubTypeFromItem.
		/// </summary>
		public static PickToolType PickTypeFromItem(DataTypes.PickBase dataType)
		{
			return (PickTypeFromDataType(dataType.Type));
		}

		/// <summary>
		/// Works out the sub-type a pick was actually made with. For the planar group this depends
		/// on the pick's runtime class, not just its Type. Other types get a single fixed value,
		/// not the combined flags from MenuPickSubType.
		/// </summary>
		public static PickToolSubType PickSubTypeFromItem(DataTypes.PickBase dataType)
		{
			PickToolSubType toolSubType = PickToolSubType.Undefined;

			switch (dataType.Type)
			{
				case DataTypes.DataTypes.Fracture:
				case DataTypes.DataTypes.ClosedFracture:
				case DataTypes.DataTypes.OpenFracture:
				case DataTypes.DataTypes.MixedModeFracture:
				case DataTypes.DataTypes.FaultPlane:
				case DataTypes.DataTypes.Stylolite:
				case DataTypes.DataTypes.Slickolite:
				case DataTypes.DataTypes.ReverseFault:
				case DataTypes.DataTypes.NormalFault:
				case DataTypes.DataTypes.PolyphaseSlip:
				case DataTypes.DataTypes.PinnateJoint:
				case DataTypes.DataTypes.ContainedJoint:
				case DataTypes.DataTypes.DeformationBand:
				case DataTypes.DataTypes.Injectite:
				case DataTypes.DataTypes.PlanarBedding:
				case DataTypes.DataTypes.Bedding:
				case DataTypes.DataTypes.SurfaceTrace:
				case DataTypes.DataTypes.StylolitePeak:
				case DataTypes.DataTypes.LowAngleCrossbed:
				case DataTypes.DataTypes.HighAngleCrossbed:
				case DataTypes.DataTypes.BoundingSurface:
				case DataTypes.DataTypes.ErosionSurface:
				case DataTypes.DataTypes.ScourSurface:
				case DataTypes.DataTypes.DetachmentSurface:
				case DataTypes.DataTypes.LithologyBoundary:
				case DataTypes.DataTypes.SlumpAxialPlane:
				case DataTypes.DataTypes.SlumpedBedding:
				case DataTypes.DataTypes.DeformedBedding:
				case DataTypes.DataTypes.TensionGash:
				case DataTypes.DataTypes.DrillingInducedFracture:
				case DataTypes.DataTypes.DrillingEnhancedFracture:
				case DataTypes.DataTypes.PetalFracture:
				case DataTypes.DataTypes.Unconformity:
				case DataTypes.DataTypes.BedBoundary:
				case DataTypes.DataTypes.UnknownPlanarFeature:
				case DataTypes.DataTypes.AutoDip:
				case DataTypes.DataTypes.MeanDip:
				case DataTypes.DataTypes.ComputedDip:
				{
					// CreateDataType builds SurfaceType when trace is false and SurfaceTraceType
					// otherwise. This test reverses that choice, so any class other than
					// SurfaceType reports Trace.
					if (dataType is DataTypes.SurfaceType)
					{
                        toolSubType = PickToolSubType.Simple;
					}
					else	// traced surface
					{
						toolSubType = PickToolSubType.Trace;	
					}

					break;
				}

				case DataTypes.DataTypes.BreakoutAxis:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.KeySeat:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.BreakoutVector:
				case DataTypes.DataTypes.Hole:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.Vug:
				case DataTypes.DataTypes.UnknownFeature:
				case DataTypes.DataTypes.Clast:
				case DataTypes.DataTypes.Fossil:
				case DataTypes.DataTypes.Crystal:
				{
					toolSubType = PickToolSubType.Trace;
					break;
				}

				case DataTypes.DataTypes.TensileFracture:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.TensileFeature:
				{
					toolSubType = PickToolSubType.TensileFeature;
					break;
				}

				// Bed and FaultDamageZone report Simple here, whereas StandardPickSubType reports
				// Simple | Point | Partial for them.
				case DataTypes.DataTypes.Bed:
				case DataTypes.DataTypes.FaultDamageZone:
				{
					toolSubType = PickToolSubType.Simple;
					break;
				}

				case DataTypes.DataTypes.Zone:
				{
					toolSubType = PickToolSubType.Interval;
					break;
				}

				default:
				{
					break;
				}
			}

			return (toolSubType);
		}

		/// <summary>
		/// Returns true for a SurfaceType whose Surface is non-null, and for any SurfaceTraceType.
		/// A SurfaceType with a null Surface fails the first test and then the SurfaceTraceType
		/// test, so it returns false.
		/// </summary>
		public static bool CanAbutOrTruncate(DataTypes.PickBase dataType)
		{
			Surface surf = GetSurface(dataType);
			if (surf != null)
			{
				return (true);
			}

			return (dataType is SurfaceTraceType);
		}

		/// <summary>
		/// Two traces match only if they have the same number of points and each pair of points at
		/// the same index has an equal Bearing.Value and MeasuredDepth. The loop stops at the first
		/// pair that differs. Two traces with no points count as a match.
		/// </summary>
		public static bool TracesMatch(Trace first, Trace second)
		{
			bool match = false;

			if (first.Points.Count == second.Points.Count)
			{
				match = true;
				for (int j = 0; j < first.Points.Count; j++)
				{
					if (first.Points[j].Bearing.Value != second.Points[j].Bearing.Value	||
						first.Points[j].MeasuredDepth != second.Points[j].MeasuredDepth)
					{
						match = false;
						break;
					}
				}
			}
			 
			return (match);
		}

		/// <summary>
		/// Builds the full related-bed list only to test whether it is empty. FindRelatedBeds
		/// returns an empty list for a null pick or a pick with no PickSet, so those give false.
		/// </summary>
		public static bool HasRelatedBeds(DataTypes.PickBase dataType)
		{
            List<DataTypes.PickBase> relBeds = FindRelatedBeds(dataType);
            if (relBeds.Count > 0)
            {
                return (true);
            }

            return (false);
		}

        /// <summary>
        /// Finds the collection of beds that this surface bounds. Not
        /// all surfaces bound beds (some are lithology boundaries or just general
        /// surface features).
        /// </summary>
        /// <param name="dataType">the surface data type pick</param>
        /// <returns>the (possible empty) collection of beds</returns>
        public static List<DataTypes.PickBase> FindRelatedBeds(DataTypes.PickBase dataType)
        {
            // Scans every bed in the pick set's BedCache. A bed is related when either its
            // TopBoundary or its BottomBoundary equals this pick's ID. The Contains check stops a
            // bed from being added twice, for example when both of its boundaries are the same
            // pick.
            List<DataTypes.PickBase> relBeds = new List<PickBase>();
            if (dataType != null)
            {
                ImagePickSet imageDataset = dataType.PickSet;
                if (imageDataset != null)
                {
                    // Each cached value is read as a BedBase for its boundary IDs, so every entry
                    // in BedCache must be a BedBase.
                    foreach (PickBase bed in imageDataset.DataTypes.BedCache.Values)
                    {
                        if ((bed as BedBase).TopBoundary == dataType.ID || (bed as BedBase).BottomBoundary == dataType.ID)
                        {
                            if (relBeds.Contains(bed))
                            {
                                continue;
                            }

                            relBeds.Add(bed);
                        }
                    }
                }
            }

            return (relBeds);
        }

        /// <summary>
        /// Does the same scan as FindRelatedBeds but collects bed IDs. It dereferences dataType
        /// directly, so it must not be given null, whereas FindRelatedBeds handles a null pick by
        /// returning an empty list.
        /// </summary>
        public static List<Guid> FindRelatedBedIds(DataTypes.PickBase dataType)
        {
            List<Guid> relBeds = new List<Guid>();
            ImagePickSet imageDataset = dataType.PickSet;
            if (imageDataset != null)
            {
                foreach (PickBase bed in imageDataset.DataTypes.BedCache.Values)
                {
                    if ((bed as BedBase).TopBoundary == dataType.ID || (bed as BedBase).BottomBoundary == dataType.ID)
                    {
                        if (relBeds.Contains(bed.ID))
                        {
                            continue;
                        }

                        relBeds.Add(bed.ID);
                    }
                }
            }

            return (relBeds);
        }

        /// <summary>
        /// Returns the field's string value, or an empty string when the field is not a
        /// FieldValue&lt;string&gt; or its value is null. A missing field and an empty field
        /// therefore look the same to callers.
        /// </summary>
        static string getStringField(DataTypes.PickBase pick, DataTypes.FieldType field)
        {
            FieldBase f = pick.GetField(field);
            FieldValue<string> fv = f as FieldValue<string>;
            if (fv != null)
            {
                if (fv.Value != null)
                {
                    return (fv.Value);
                }
            }

            return ("");
        }

        /// <summary>
        /// Determine if a collection of dip picks have the same value for a
        /// given field type
        /// </summary>
        /// <param name="picks">the dip pick collection</param>
        /// <param name="field">the field</param>
        /// <param name="value">the value</param>
        /// <returns>True if all the dips have the same value</returns>
        public static bool GetCommonStringField(List<DataTypes.PickBase> picks, DataTypes.FieldType field, ref string value)
        {
            // A null or empty list returns false with value set to an empty string. Because
            // getStringField maps a missing field to an empty string, picks that all lack the
            // field return true with an empty string.
            bool allHaveField = false;
            value = "";
            if (picks != null && picks.Count > 0)
            {
                allHaveField = true;

                // has a string field ?
                value = getStringField(picks[0], field);
                for (int index = 1; index < picks.Count; ++index)
                {
                    string val = getStringField(picks[index], field);
                    // Example: values "A", "A", "B" make the third comparison fail, so the method
                    // returns false and value is reset to an empty string. Values "A", "A", "A"
                    // return true with value "A".
                    if (val.CompareTo(value) != 0)
                    {
                        allHaveField = false;
                        value = "";
                        break;
                    }
                }
            }

            return (allHaveField);
        }

        /// <summary>
        /// Get the list of common data types that are either defined in the system or used
        /// in the current project as custom.
        /// </summary>
        /// <returns>a collection of common data types</returns>
        public static List<DataTypes.DataTypes> BuiltInAndUsedDataTypes()
        {
            // Goes through every value of the DataTypes enum in declaration order and keeps every
            // value except the eleven named below. Nothing in the method looks at a project or at
            // any picks.
            List<DataTypes.DataTypes> foundDataTypes = new List<DataTypes.DataTypes>();

            // find a list of unused types
            foreach (DataTypes.DataTypes itemType in Enum.GetValues(typeof(DataTypes.DataTypes)))
            {
                switch (itemType)
                {
                case DataTypes.DataTypes.Core:
                case DataTypes.DataTypes.Line:
                case DataTypes.DataTypes.PolyphaseFracture:
                case DataTypes.DataTypes.Joint:
                case DataTypes.DataTypes.Breakout:
                case DataTypes.DataTypes.DrillingInducedFracture:
                case DataTypes.DataTypes.Strain:
                case DataTypes.DataTypes.TectonicStrain:
                case DataTypes.DataTypes.InducedStrain:
                case DataTypes.DataTypes.Production:
                case DataTypes.DataTypes.Filler:
                    break;

                default:
                    foundDataTypes.Add(itemType);
                        break;
                }
            }

            return (foundDataTypes);
        }

		/// <summary>
		/// Returns a pick's depth, in the depth curve's unit, corrected for a sinusoid that is
		/// partial or truncated. The correction is applied only when the pick is a SurfaceType, a
		/// tool is given, and the surface is Partial or has a non-null truncation list. A
		/// truncation list that exists but is empty still counts. In every other case the stored
		/// depth is returned after conversion to the depth curve's unit.
		/// </summary>
		public static double CalculateAdjustedDepth(DipInformation dip, ITool tool, IWell well)
		{
			Unit depthCurveUnit = well.DefaultCurveSet.DepthCurve.MeasurementUnit;
			Unit radianUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radian);
			Unit millimeterUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millimeter);
			Unit degreeUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);

			ICurveDataIterator iterator = null;
			double deg2rad = Math.PI/180.0;

			Scalar correctedDepth = new Scalar(depthCurveUnit);
			// CopyScalar also copies the unit, so correctedDepth takes on dip.Depth's unit rather
			// than keeping depthCurveUnit. The final GetValue call converts it back.
			DataUtils.CopyScalar(dip.Depth,correctedDepth);

			if (dip.DataType is SurfaceType && tool != null)
			{
				Surface surface = (dip.DataType as SurfaceType).Surface;
				if (surface.Partial || surface.DownholeTruncationIDs != null || surface.UpholeTruncationIDs != null)
				{
					// Azimuth and dip angle are read in degrees and converted to radians further
					// down, after any conversion from true to apparent orientation.
					double planeA = dip.Orientation.Azimuth.GetValue(degreeUnit);
					double planeD = dip.Orientation.Angle.GetValue(degreeUnit);
					ReOrientedDip redip;
					// When the dip is stored as a true orientation, it is first turned into an
					// apparent azimuth and angle for this depth. The sine correction then works on
					// the apparent orientation. iterator is still null when it is passed here.
					if (dip.RotationOrientation == AngleMode.True)
					{
						redip = DipOrientator.ConvertTrueToApparent(well, tool, (dip.DataType as SurfaceType).PickSet, iterator, dip.Depth.GetValue(depthCurveUnit), planeA, planeD);
                        planeD = redip.Angle;
                        planeA = redip.Azimuth;
					}

					// The depth is taken in millimetres so that it matches the unit of the
					// hole-diameter term added below.
					double depth = correctedDepth.GetValue(millimeterUnit);
					// The diameter is returned in inches and is converted to millimetres in the
					// correction below, to match the depth it is added to.
					double holeDiameter = tool.CalcHoleDiameterInInches(depth);

					// StartAngle and EndAngle are in degrees. If they span the whole circle, for
					// example 0 to 360, the two sines are equal, so the correction is zero and the
					// depth does not change.
					double surface_sangle = surface.StartAngle * deg2rad;
					double surface_eangle = surface.EndAngle * deg2rad;
					double planeD_rad = planeD * deg2rad;
					double planeA_rad = planeA * deg2rad;

					double adjustedDepth = depth;
					// Corrects the nominal depth of a partial or truncated sinusoid. The
					// correction is the fraction of the circumference between the start and end
					// angles, taken through the sine difference over 2*pi, times tan(dip) times
					// the hole diameter in millimetres. Example: dip 45, azimuth 0, start 0, end 90
					// degrees, diameter 12 in gives (1 - 0) / 6.283 * 1 * 304.8 = about 48.5, added
					// to a depth held in millimetres.
					adjustedDepth += ((Math.Sin(surface_eangle - planeA_rad) - Math.Sin(surface_sangle - planeA_rad)) / (2.0 * Math.PI)) * Math.Tan(planeD_rad) * new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), holeDiameter).GetValue(millimeterUnit);
					// The adjusted value is stored in millimetres. The returned value converts it
					// to the depth curve's unit.
					correctedDepth.SetValue(adjustedDepth, millimeterUnit);
				}
			}

			return (correctedDepth.GetValue(depthCurveUnit));
		}
		
		/// <summary>
		/// Computes a breakout plunge in degrees from the hole deviation angle and azimuth read at
		/// the given depth and from the breakout trend. If the tool, either deviation curve, or
		/// either reading is missing, it returns the starting value of 85. A null iterator is
		/// replaced by the tool's orientation iterator, so the caller's iterator is not changed in
		/// that case.
		/// </summary>
		public static double CalculateBreakoutPlunge(IWell well, ITool tool, ICurveDataIterator iterator, double depth, double trend)
		{			
			Unit radianUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radian);
			Unit millimeterUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Millimeter);
			double deg2rad = Math.PI/180.0;
			double rad2deg = 180.0 / Math.PI;   

			// Truncation Plunge
			double hzA = -999;
			// -999 marks a reading that was not taken. If either value is still -999 after
			// reading, the calculation is skipped.
			double azA = -999;

			double plg = 85; // initial value in case of tool or curve moves out of bed

			if (tool != null)
			{ 
				if (tool.HoleDeviationAngle.Curve != null && tool.HoleDeviationAzimuth.Curve != null)
				{
					if(iterator == null)
						iterator = DipOrientator.GetOrientationIterator(tool,well);

					// add the two tool curves if not already...
					if(!iterator.Contains(tool.HoleDeviationAngle.Curve))
						iterator.Add(tool.HoleDeviationAngle.Curve);
					if(!iterator.Contains(tool.HoleDeviationAzimuth.Curve))
						iterator.Add(tool.HoleDeviationAzimuth.Curve);

					// Positions the iterator at the requested depth; both readings below are then
					// taken at iterator.ArrayIndex.
					iterator.MoveToDepth(depth,false);

					if(tool.HoleDeviationAngle.Curve != null)
						hzA = iterator.get_ArrayValueByCurve(tool.HoleDeviationAngle.Curve, 1, iterator.ArrayIndex);
					if(tool.HoleDeviationAzimuth.Curve != null)
						azA = iterator.get_ArrayValueByCurve(tool.HoleDeviationAzimuth.Curve, 1, iterator.ArrayIndex);

					if(hzA != -999 && azA != -999)
					{
						double S1 = Math.Sin(deg2rad*hzA);
						double S3 = Math.Sin(deg2rad*azA);

						double N1 = Math.Cos(deg2rad*trend);

						double W1 = Math.Sin(deg2rad*trend);

						// At exactly 90 degrees of deviation, V1 = cos(90) would be zero and the
						// division below would fail. The angle is nudged to 89.99 first.
						if(hzA == 90)
							hzA = hzA - .01;
						double V1 = Math.Cos(deg2rad*hzA);
						double V3 = Math.Cos(deg2rad*azA);

						// Example: deviation 30, azimuth 0, trend 0 gives S1 = 0.5, V3 = 1, N1 =
						// 1, S3 = 0 and V1 = 0.866. Atan(0.5 / -0.866) is -30 degrees. Taking its
						// absolute value gives 30, and 90 - 30 gives a plunge of 60.
						plg = Math.Atan(((S1*V3*N1 + S1*S3*W1)/-V1));
						plg = Math.Abs(plg) * rad2deg;
						plg = 90 - plg;
					}
				}
			}

			return (plg);
		}


		/// <summary>
		/// Sets the pick's TopDepth and BottomDepth symmetrically around NominalDepth, using the
		/// half-spread returned by PlaneData.CalcAmplitude. Nothing happens when the pick or the
		/// tool is null. The dip angle is passed through unchanged.
		/// </summary>
		public static void CalculateTopBottomDepths(DataTypes.PickBase pick, IWell well, ITool tool, double dipAngle)
		{
			if (pick != null)
			{
				if (tool != null)
				{
					ICurveDataIterator iterator = well.GetCurveDataIterator();
					// NominalDepth.Value is passed as it is, in whatever unit the nominal depth
					// uses.
					double borehole = tool.CalcHoleDiameterInInches(pick.NominalDepth.Value);
					double investigation = tool.GetDepthOfInvestigationInInches(iterator);

					// The effective diameter is the hole diameter plus twice the depth of
					// investigation, both in inches. It is then converted to the nominal depth's
					// unit, so that delta is in the same unit as the depths it adjusts.
					borehole = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inch), borehole + (investigation * 2.0)).GetValue(pick.NominalDepth.Unit);
					double delta = PlaneData.CalcAmplitude(borehole, 0, dipAngle, pick.NominalDepth.Value);

					// Example: a nominal depth of 1000 and a delta of 0.2 give a top of 999.8 and
					// a bottom of 1000.2.
					pick.TopDepth.Value = pick.NominalDepth.Value - delta;
					pick.BottomDepth.Value = pick.NominalDepth.Value + delta;
				}
			}
		}

		/// <summary>
		/// Resizes a curve set to span the given top and bottom depths while keeping its existing
		/// spacing. A set whose display name is exactly "Default" is never changed.
		/// </summary>
		public static void UpdateOutputCurveSet(ICurveSet curveSet, double  topDepth, double bottomDepth)
		{
			if (String.Compare(curveSet.DisplayName, "Default") == 0)
			{
				return;
			}

			// Only a set holding exactly one curve is resized. Sets with zero curves or with
			// several curves keep their depths.
			if (curveSet.CurveCount == 1)
			{
				curveSet.ChangeDepths(topDepth, bottomDepth, curveSet.Spacing);
			}
		}
    }
}
