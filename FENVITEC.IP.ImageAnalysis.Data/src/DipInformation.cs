using System;

using System.Drawing;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Palette;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// DipInformation
    /// </summary>
    public class DipInformation
    {
        private static Unit feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.LengthFoot);
        private static Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.LengthMetre);
        private static Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.AngleDegree);

        /// <summary>
        /// The orientation.
        /// </summary>
        public OrientationAngleAzimuthBase Orientation;

        /// <summary>
        /// The depth.
        /// </summary>
        public Scalar Depth;

        /// <summary>
        /// The data type.
        /// </summary>
        public PickBase DataType;
       
        /// <summary>
        /// Initializes a new instance of the <see cref="DipInformation"/> class.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="depth">The depth.</param>
        /// <param name="rotationOrientation">The rotation orientation.</param>
        private DipInformation(PickBase dataType, Scalar depth, DipOrientator.Orientation rotationOrientation)
        {
            // Depth is held in metres and is filled from the caller's Scalar by copying, so later
            // changes to the argument do not reach this dip.
            this.Depth = new Scalar(metres);
            
            DataUtils.CopyScalar(depth, this.Depth);
            // A quality without a value stays null rather than becoming a default number.
            this.Quality = (dataType.Quality.HasValue ? (double?)dataType.Quality : null);
            this.DataType = dataType;

            PaletteItemStyle style = dataType.ItemStyle;
            // Symbol holds the numeric value of the point drawing style, so it follows
            // PointDrawingStyle set on the next lines.
            this.Symbol = (int)style.PointDrawingStyle;
            this.Color = style.PenColor;
            this.PointDrawingStyle = style.PointDrawingStyle;

            // The angle and azimuth are taken to be in this frame; ToString converts from it when
            // another frame is asked for.
            this.RotationOrientation = rotationOrientation;
        }

        public DipInformation(PickBase dataType, Scalar depth, RelativeLocation location, DipOrientator.Orientation rotationOrientation)
            : this(dataType, depth, rotationOrientation)
        {
            this.Orientation = new Vector();
            // The relative location supplies the dip angle and bearing, which become the vector's
            // angle and azimuth.
            DataUtils.CopyAngle(location.DipAngle, this.Orientation.Angle);
            DataUtils.CopyAngle(location.Bearing, this.Orientation.Azimuth);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DipInformation"/> class.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="depth">The depth.</param>
        /// <param name="orientation">The orientation.</param>
        /// <param name="rotationOrientation">The rotation orientation.</param>
        public DipInformation(
            PickBase dataType, Scalar depth, OrientationAngleAzimuthBase orientation, DipOrientator.Orientation rotationOrientation)
            : this(dataType, depth, rotationOrientation)
        {
            if (orientation is PlanarOrientation)
            {
                this.Orientation = new PlanarOrientation();
                DataUtils.CopyPlanarOrientation((orientation as PlanarOrientation), (this.Orientation as PlanarOrientation));
            }
            else if (orientation is Vector)
            {
                this.Orientation = new Vector();
                DataUtils.CopyVector((orientation as Vector), (this.Orientation as Vector));
            }
            else
            {
                // Only PlanarOrientation and Vector are copied; any other
                // OrientationAngleAzimuthBase subtype stops construction here, before Orientation
                // is set.
                throw new Exception("Unknown Orientation!");
            }
           
        }

        public double? Quality = null;

        public double? Symbol = null;

        public Color Color = Color.Black;

        public PointDrawingStyle PointDrawingStyle = PointDrawingStyle.X;

        private NumericFormat depthFormat = new NumericFormat(2, 0);

        /// <summary>
        /// Initializes a new instance of the <see cref="DipInformation"/> class.
        /// </summary>
        /// <param name="original">The original.</param>
        public DipInformation(DipInformation original)
        {
            // Orientation and Depth are shared with the source dip, not copied, so a later
            // SetValue on this instance also changes the original.
            this.Orientation = original.Orientation;
            this.Quality = original.Quality;
            this.Symbol = original.Symbol;
            this.Depth = original.Depth;

            this.Color = original.Color;
            this.PointDrawingStyle = original.PointDrawingStyle;

            this.DataType = original.DataType;
            this.RotationOrientation = original.RotationOrientation;
            this.DipComment = original.DipComment;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DipInformation"/> class.
        /// </summary>
        /// <param name="original">The original.</param>
        /// <param name="newAzimuth">The new azimuth.</param>
        /// <param name="newAngle">The new angle.</param>
        /// <param name="newRotationOrientation">The new rotation orientation.</param>
        public DipInformation(DipInformation original, double newAzimuth, double newAngle, DipOrientator.Orientation newRotationOrientation) : this(original)
        {
            // The copy constructor shares Orientation with the original, so a clone takes the new
            // azimuth and angle and the original dip keeps its own.
            this.Orientation = original.Orientation.Clone();
            this.Orientation.Azimuth.SetValue(newAzimuth, degrees);
            this.Orientation.Angle.SetValue(newAngle, degrees);

            this.RotationOrientation = newRotationOrientation;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is uncertain dip.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is uncertain dip; otherwise, <c>false</c>.
        /// </value>
        public bool IsUncertDip = false;

        /// <summary>
        /// Gets or sets the rotation orientation.
        /// </summary>
        /// <value>
        /// The orientation used for the RotationAngle and RotationAzimuth values.
        /// </value>
        public DipOrientator.Orientation RotationOrientation { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The plain form asks for the True frame with no tool, so no conversion happens and
            // the stored values are shown.
            return ToString(DipOrientator.Orientation.True, null);
        }
        
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <param name="displayOrientation">The display orientation.</param>
        /// <param name="tool">The tool.</param>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public string ToString(DipOrientator.Orientation displayOrientation, ITool tool)
        {
            // Depth is shown in the unit of the well's default depth curve; with no such unit the
            // dip text is empty.
            Unit unit = DataType.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
            if (unit == null)
            {
                return "";
            }

            double depth = Depth.GetValue(unit);

            OrientationAngleAzimuthBase orientation = this.Orientation;
            // Conversion runs only when the stored frame differs from the display frame and a tool
            // is given; without a tool the stored values are shown unchanged even though the
            // frames differ.
            if (this.RotationOrientation != displayOrientation)
            {
                if (tool != null)
                {
                    // The clone keeps the converted angle and azimuth off the stored orientation.
                    orientation = this.Orientation.Clone();
                    ReOrientedDip reOrientedDip = DipOrientator.ConvertDip(
                        DataType.PickSet.Well, tool, DataType.PickSet, DataType, null,
                        this.RotationOrientation, displayOrientation, 
                        depth, orientation.Azimuth.Value, orientation.Angle.Value);
                    // The converted values are written back without a unit, so they are taken to
                    // be in the units of the cloned orientation.
                    orientation.Angle.Value = reOrientedDip.Angle;
                    orientation.Azimuth.Value = reOrientedDip.Azimuth;
                }
            }

            // Output is "name, orientation, depth", with depth formatted by depthFormat in the
            // curve's unit.
            return string.Format("{0}, {1}, {2}", this.DataType.Name, orientation.ToString(), unit.ToString(depth, this.depthFormat));
        }

        public string DipComment;

        /// <summary>
        /// Sort by depth
        /// </summary>
        public static int SortByDepth(DipInformation dip1,DipInformation dip2)
        {
            // Both depths are read in feet, so dips stored in different units still order
            // correctly; equal depths compare as 0.
            return dip1.Depth.GetValue(feet).CompareTo(dip2.Depth.GetValue(feet));
        }
    }
}
