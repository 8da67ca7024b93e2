/*
 * Builds image picks during a batch import and fills in their common fields. Each Create method
 * gets a pick of the requested data type for the target pick set, either from DataTypeFactory or,
 * for breakout axes and vectors, from a constructor. It then sets quality and marks the creator as
 * BatchImport before adding geometry specific to the shape. PopulateExtras can attach interpreter
 * and text fields to the result afterwards. Where the factory returns null, that null is passed
 * back to the caller, so callers must check it. The two info classes only hold settings for an
 * import and its columns and curves.
 */
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.Utils.Data;
using FENVITEC.IP.ImageAnalysis.Data.Images;
using FENVITEC.IP.ImageAnalysis.Data.BinaryData;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    public class ImportPicksBase
    {
        /// <summary>
        /// A null argument leaves the matching property or field as it was, so callers pass null
        /// for anything their source did not supply. An empty string is not null and is written.
        /// Each text field gets its own new FieldValue. A null pick makes the whole call a no-op.
        /// </summary>
        public static void PopulateExtras( PickBase pick, string interpreter, string comments, string description, string lithology ) {
            if ( pick != null ) {

                if ( interpreter != null ) {
                    pick.Interpreter = interpreter;
                }

                if ( comments != null ) {
                    FieldValue<string> field = new FieldValue<string>();
                    field.Value = comments;
                    pick.SetField( FieldType.Comment, field );
                }

                if ( description != null ) {
                    FieldValue<string> field = new FieldValue<string>();
                    field.Value = description;
                    pick.SetField( FieldType.Description, field );
                }

                if ( lithology != null ) {
                    FieldValue<string> field = new FieldValue<string>();
                    field.Value = lithology;
                    pick.SetField( FieldType.Lithology, field );
                }
            }
        }

        /// <summary>
        /// Looks the type up only by the DataTypes value; the overload below also passes the
        /// holder's name to the factory. Quality is narrowed from double to float.
        /// </summary>
        public static PickBase CreatePick( ImagePickSet targetPickSet, DataTypes.DataTypes dataType, Scalar depth, Angle angle, Azimuth azimuth, double quality ) {

            PickBase pick = DataTypeFactory.CreateDataType( targetPickSet, dataType, depth, angle, azimuth );

            if ( pick != null ) {
                pick.Quality = (float)quality;
                pick.CreatedBy = DataTypeSource.BatchImport;
            }

            return pick;
        }

        public static PickBase CreatePick( ImagePickSet targetPickSet, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality ) {

            PickBase pick = DataTypeFactory.CreateDataType( targetPickSet, holder.DataType, holder.Name, depth, angle, azimuth );

            if ( pick != null ) {
                pick.Quality = (float)quality; 
                pick.CreatedBy = DataTypeSource.BatchImport;
            }

            return pick;
        }

        /// <summary>
        /// Only a pick that is a SurfaceType gets the partial arc. Other types come back as
        /// ordinary picks, with startAngle and endAngle ignored.
        /// </summary>
        public static PickBase CreatePartialPick( ImagePickSet targetPickSet, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality, double startAngle, double endAngle ) {

            PickBase pick = DataTypeFactory.CreateDataType( targetPickSet, holder.DataType, holder.Name, depth, angle, azimuth );

            if ( pick != null ) {
                pick.Quality = (float)quality;
                pick.CreatedBy = DataTypeSource.BatchImport;

                SurfaceType surface = pick as SurfaceType;
                if ( surface != null ) {
                    // The start and end angles are written as plain doubles, with no unit
                    // conversion.
                    Data.DataTypes.Surface surfaceClass = surface.Surface;
                    surfaceClass.Partial = true;
                    surfaceClass.StartAngle = startAngle;
                    surfaceClass.EndAngle = endAngle;
                }
            }

            return pick;
        }



        /// <summary>
        /// Builds a tensile feature as an open, relative two-point trace that spans the feature
        /// height and is centred on the nominal depth.
        /// </summary>
        public static PickBase CreateTensileFeaturePick( ImagePickSet targetPickSet, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality, Angle tensileUpper, Angle tensileLower, Scalar tensileHeight ) {

            // Height is converted to the depth unit, so a depth of 1000 with a height of 4 gives a
            // top of 998 and a bottom of 1002.
            double height = tensileHeight.GetValue( depth.Unit );
            double top = depth.GetValue( depth.Unit ) - height/2.0;
            double bottom = depth.GetValue( depth.Unit ) + height/2.0;

            double dTensileUpper = ( tensileUpper ).GetValue( tensileUpper.Unit );
            double dTensileLower = ( tensileLower ).GetValue( tensileLower.Unit );
            double dipAngle = 85.0;
            // The dip is forced to 85 in the angle's own unit whatever value was passed. This
            // changes the Angle object the caller handed in before it reaches the factory.
            angle.SetValue( dipAngle, angle.Unit );

            PickBase pick = null;

            pick = DataTypeFactory.CreateDataType( targetPickSet, holder.DataType, holder.Name, depth, angle, azimuth );

            if ( pick != null ) {
                pick.Name = holder.Name;
                pick.Quality = (float)quality;
                pick.CreatedBy = DataTypeSource.BatchImport;

                if ( depth != null ) {
                    pick.NominalDepth.Unit = depth.Unit;
                    pick.NominalDepth.Value = depth.Value;

                    // Top and bottom come from the half-height split computed above.
                    pick.TopDepth.SetValue(top, depth.Unit);
                    pick.BottomDepth.SetValue( bottom, depth.Unit );
                }
            }

            SurfaceTraceType surfaceTrace = pick as SurfaceTraceType;
            if ( surfaceTrace != null ) {
                Trace trace = new Trace();
                trace.Closed = false;
                // With Relative set, the first point is absolute and the second point is an offset
                // from it. That is why the second point stores differences rather than positions.
                trace.Relative = true;

                RelativeLocation point = new RelativeLocation();
                // The lower limit of -360 with auto-normalise off lets a negative offset stand as
                // it is. For example, an upper bearing of 50 and a lower bearing of 30 give -20.
                point.Bearing.Minimum = -360.0f;
                point.Bearing.AutoNormalise = false;
                point.Bearing.SetValue( ((Angle)tensileUpper).GetValue( tensileUpper.Unit ), tensileUpper.Unit );
                point.MeasuredDepth.SetValue( top, depth.Unit );
                trace.Points.Add( point );

                point = new RelativeLocation();
                point.Bearing.Minimum = -360.0f;
                point.Bearing.AutoNormalise = false;
                point.Bearing.SetValue( dTensileLower - dTensileUpper, tensileUpper.Unit );
                // The depth offset equals the height: with a top of 998 and a bottom of 1002 the
                // second point sits 4 below the first.
                point.MeasuredDepth.SetValue( bottom - top, depth.Unit );
                trace.Points.Add( point );
                surfaceTrace.Traces.Add( trace );
            }

            return pick;
        }

        /// <summary>
        /// Breakout axes and breakout-like vectors are constructed directly, without depth or
        /// orientation. Every other type goes through the factory. The code below then applies
        /// depth, size and orientation according to which concrete class the pick turned out to be.
        /// </summary>
        public static PickBase CreateBreakoutPick( ImagePickSet targetPickSet, DataTypeInfo holder, Scalar depth, Angle angle, Azimuth azimuth, double quality, Angle breakoutWidth, Scalar breakoutHeight, Angle breakoutUpperLeft, Angle breakoutLowerLeft ) {

            PickBase pick = null;

            if ( holder.DataType == DataTypes.DataTypes.BreakoutAxis ) {
                pick = new BreakoutAxis( holder.DataType, targetPickSet );
            } else if ( holder.DataType == DataTypes.DataTypes.Breakout || holder.DataType == DataTypes.DataTypes.WasteBreakout || holder.DataType == DataTypes.DataTypes.DrillingInducedFractures ) {
                pick = new BreakoutVector( holder.DataType, targetPickSet );
            } else {
                pick = DataTypeFactory.CreateDataType( targetPickSet, holder.DataType, holder.Name, depth, angle, azimuth );
            }

            if ( pick != null ) {
                pick.Name = holder.Name;
                pick.Quality = (float)quality;
                pick.CreatedBy = DataTypeSource.BatchImport;

                if ( depth != null ) {
                    pick.NominalDepth.Unit = depth.Unit;
                    pick.NominalDepth.Value = depth.Value;
                }
            }

            BreakoutBase breakout = pick as BreakoutBase;
            if ( breakout != null ) {
                breakout.Height.Unit = breakoutHeight.Unit;
                breakout.Height.Value = breakoutHeight.Value;

                breakout.Width.Unit = breakoutWidth.Unit;
                breakout.Width.Value = breakoutWidth.Value; ;

                // The left angles are copied only when both are greater than zero. Otherwise both
                // keep the values the pick was created with.
                if ( breakoutUpperLeft.Value > 0.0 && breakoutLowerLeft.Value > 0.0 ) {
                    breakout.LowerLeftAngle.Unit = breakoutLowerLeft.Unit;
                    breakout.LowerLeftAngle.Value = breakoutLowerLeft.Value;

                    breakout.UpperLeftAngle.Unit = breakoutUpperLeft.Unit;
                    breakout.UpperLeftAngle.Value = breakoutUpperLeft.Value;
                }

                // The midpoint depth is the nominal depth passed in.
                breakout.NominalMidpointDepth.Unit = depth.Unit;
                breakout.NominalMidpointDepth.Value = depth.Value;

            }

            BreakoutVector breakoutVector = pick as BreakoutVector;
            if ( breakoutVector != null ) {
                // The vector dip is fixed at 85, matching the dip used for tensile features. Only
                // the azimuth value comes from the input, and its unit is not copied.
                breakoutVector.Vector.Angle.Value = 85.0;
                breakoutVector.Vector.Azimuth.Value = azimuth.Value;

                breakoutVector.TopDepth.Unit = depth.Unit;
                // Top is half the height above the nominal depth, e.g. depth 1000 and height 4
                // give top 998. Height is converted to the depth unit first.
                breakoutVector.TopDepth.Value = depth.Value - breakoutHeight.GetValue( depth.Unit ) / 2.0;

                breakoutVector.BottomDepth.Unit = depth.Unit;
                // The bottom is the top plus the full height, e.g. 998 + 4 = 1002. It reads the
                // top through the BreakoutBase reference, which points to the same object as
                // breakoutVector.
                breakoutVector.BottomDepth.Value = breakout.TopDepth.Value + breakoutHeight.GetValue( depth.Unit );
            }

            BreakoutAxis breakoutAxis = pick as BreakoutAxis;
            if ( breakoutAxis != null ) {
                breakoutAxis.Axis.Azimuth.Value = azimuth.Value;

                // An axis has no vertical extent, so its top and bottom are both set to the
                // nominal depth.
                breakoutAxis.TopDepth.Unit = depth.Unit;
                breakoutAxis.TopDepth.Value = depth.Value;

                breakoutAxis.BottomDepth.Unit = depth.Unit;
                breakoutAxis.BottomDepth.Value = depth.Value;

            }

            return pick;
        }
    }
    
        /// <summary>
        /// Describes one extra column to import: its header, its column type, and the curve that
        /// supplies its values.
        /// </summary>
        public class AdditionalPropertiesInfo
        {
            public string ColumnName = "";
            public ColumnTypes ColumnType;
            public FENVITEC.IP.API.ICurve DataCurve;
            public string CurveName = "";
        }

        /// <summary>
        /// Settings for importing picks from log curves. The string fields hold curve names, and an
        /// empty string is their unset value. DataTypeName starts as "Undefined" rather than empty.
        /// </summary>
        public class ImportPicksFromCurvesInfo
        {
            public ImportPicksFromCurvesInfo() { DataTypeName = "Undefined"; }
            public string AngleCurve = "";
            public System.Collections.Generic.List<AdditionalPropertiesInfo> AdditionalProperties = new System.Collections.Generic.List<AdditionalPropertiesInfo>();
            public string AzimuthCurve = "";
            public FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes DefaultDataType;
            public string DataTypeName;
            public DipOrientator.Orientation DipOrientation;
            public string DepthCurve = "";
            public string GradeCurve = "";
            public string InfoArrayCurve = "";
            public FENVITEC.IP.ImageAnalysis.Tools.Tool Tool;
            /// <summary>
            /// Maps source values to pick data types. It is created empty so callers can add
            /// entries without a null check.
            /// </summary>
            public ImportMappings DataTypeMappings = new ImportMappings();
            public ImagePickSet TargetPickSet;
            public string TypeCurve = "";
            /// <summary>
            /// Lets the settings record whether the data type was chosen by the user rather than
            /// taken from DefaultDataType.
            /// </summary>
            public bool UserDefinedDataType;
        }

}
