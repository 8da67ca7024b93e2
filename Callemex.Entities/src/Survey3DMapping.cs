using System;
using Callemex;
using Callemex.Geometry;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    /// <summary>
    /// This is the POCKO entity that represents the 3D survey geometry mapping for CDP and TKS space
    /// </summary>
    public class Survey3DMapping : Survey3DMappingBase
    {
        private Survey3DGeometry _geom;
        private SurveyBin _anchor;
        private double _surveyAngle;
        private int _linesBtoT;
        private bool _linesParaX;
        private bool _isValid;

        /// <summary>
        /// Static constructor of the object
        /// </summary>
        /// <param name="geometry">Survey geometry of the 3D survey</param>
        /// <param name="first">First of the three control points</param>
        /// <param name="second">Second of the three control points</param>
        /// <param name="third">Third of the three control points</param>
        /// <exception cref="InvalidProgramException">In cases where invalid survey mapping geometry was computed</exception>
        public static Survey3DMapping CreateSurvey3DGeometryMapping(Survey3DGeometry geometry, SurveyBin first, SurveyBin second, SurveyBin third)
        {
            // Order matters: CalculateBinDistance reads the control points stored here, and
            // CheckAngleAdjustment needs both bin distances. IsValid stays false until the angle
            // passes its check, so a throw never leaves a usable mapping.
            var result = new Survey3DMapping(geometry);
            result.SetCoordinates(first, second, third);
            result.IsValid = false;
            result.InitializeGeometryMaping();
            result.CalculateBinDistance();
            result._anchor = first; // Set it to first before adjusting the angle, because its needed to check the orientation
            // Angle of the first-to-second control point vector in map XY. CheckAngleAdjustment
            // subtracts the same vector's angle in the local grid from it.
            double angle = Math.Atan2(result.ControlPoints[1].Location.Y - result.ControlPoints[0].Location.Y,
                                      result.ControlPoints[1].Location.X - result.ControlPoints[0].Location.X);
            if (!result.CheckAngleAdjustment(angle))
            {
                throw new InvalidProgramException("Cannot resolve the mapping given the survey geometry and the control points.");
            }
            // Subtracting the grid angle can push the result outside (-π, π], so it is brought
            // back only in that case.
            if (Math.Abs(result.SurveyAngle) >= Math.PI)
            {
                result.SurveyAngle = SurveyGeometryUtility.NormalizeAngle(result.SurveyAngle);
            }
            result.IsValid = true;
            return result;
        }

        internal Survey3DMapping(Survey3DGeometry geometry)
        {
            _geom = geometry;
        }

        /// <summary>
        /// The survey geometry that is mapped to this space
        /// </summary>
        public Survey3DGeometry Geometry
        {
            get
            {
                return _geom;
            }
        }

        /// <summary>
        /// The anchor bin that is the basis for CDP/{T,K}KS geometry mapping
        /// </summary>
        public SurveyBin AnchorBin
        {
            get
            {
                return _anchor;
            }
            internal set
            {
                _anchor = value;
            }
        }

        /// <summary>
        /// Internal use. The data members are available just for unit test
        /// </summary>
        public double SurveyAngle
        {
            get
            {
                return _surveyAngle;
            }
            internal set 
            {
                _surveyAngle = value;
            }
        }

        /// <summary>
        /// Internal use. The data members are available just for unit test
        /// </summary>
        public int LinesAreBottomToTop
        {
            get
            {
                return _linesBtoT;
            }
            internal set
            {
                _linesBtoT = value;
            }
        }

        /// <summary>
        /// Internal use. The data members are available just for unit test
        /// </summary>
        public bool LinesAreParallelToX
        {
            get
            {
                return _linesParaX;
            }
            internal set
            {
                _linesParaX = value;
            }
        }

        /// <summary>
        /// Internal use. The data members are available just for unit test
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            internal set
            {
                _isValid = value;
            }
        }

        /// <summary>
        /// Method to specify the control points for the 3D survey geometry
        /// </summary>
        /// <param name="bin1">First bin</param>
        /// <param name="bin2">Second bin</param>
        /// <param name="bin3">Third bin</param>
        public void SetCoordinates(SurveyBin bin1, SurveyBin bin2, SurveyBin bin3)
        {
            // Validation runs before Clear, so rejected bins leave the previous control points in
            // place.
            ValidateCoordinates(bin1, bin2, bin3);
            this.ControlPoints.Clear();
            this.ControlPoints.Add(bin1);
            this.ControlPoints.Add(bin2);
            this.ControlPoints.Add(bin3);
        }

        /// <summary>
        /// Rejects coincident locations (within FpTolerance), three bins on one line or one
        /// crossline, and equal crossline/line ratios from bin1. The outer test keeps both ratio
        /// denominators nonzero.
        /// </summary>
        internal static void ValidateCoordinates(SurveyBin bin1, SurveyBin bin2, SurveyBin bin3)
        {
            CheckNullCoordinates(bin1, bin2, bin3);

            if(bin1.Location.Equals(bin2.Location, SurveyGeometryUtility.FpTolerance) || 
               bin1.Location.Equals(bin3.Location, SurveyGeometryUtility.FpTolerance) || 
               bin2.Location.Equals(bin3.Location, SurveyGeometryUtility.FpTolerance))
            {
                throw new ArgumentException(Resources.BinLocationsMustBeDistinct);
            }

            if(bin1.Line == bin2.Line && bin1.Line == bin3.Line ||
               bin1.CrossLine == bin2.CrossLine && bin1.CrossLine == bin3.CrossLine)
            {
                throw new ArgumentException(Resources.InvalidControlPointsAlignment);
            }

            if(bin1.Line != bin2.Line && bin1.Line != bin3.Line)
            {
                if( (bin1.CrossLine - bin2.CrossLine) / (bin1.Line - bin2.Line) ==
                    (bin1.CrossLine - bin3.CrossLine) / (bin1.Line - bin3.Line) )
                {
                    throw new ArgumentException(Resources.InvalidControlPointsAlignment);
                }
            }
        }

        internal static void CheckNullCoordinates(SurveyBin bin1, SurveyBin bin2, SurveyBin bin3)
        {
            if(bin1 == null) throw new ArgumentNullException("bin1");
            if(bin2 == null) throw new ArgumentNullException("bin2");
            if(bin3 == null) throw new ArgumentNullException("bin3");
        }

        /// <summary>
        /// Method to map Line, Xline coordinates to XY
        /// </summary>
        /// <param name="line">Line value</param>
        /// <param name="crossLine">Xline value</param>
        /// <param name="point">The XY mapped from the given Line, Xline</param>
        /// <returns>True if the bin location or the calculated XY is inside the survey geometry. 
        /// False if its outside the survey geometry.</returns>
        public bool ConvertLT2XY(double line, double crossLine, out Point2D point)
        {
            if(!this.IsValid) throw new InvalidOperationException(Resources.ConvertLT2XYIsCalledWithInvalidSurvey3DMapping);
            // Local x runs along crosslines and local y along lines. Dividing by the increment
            // turns a line-number difference into a count of bins.
            double xInLocalCoord = this.CrossLineDistance * (crossLine - this.AnchorBin.CrossLine) / this.Geometry.CrossLineInc;
            double yInLocalCoord = this.LineDistance * (line - this.AnchorBin.Line) * this.LinesAreBottomToTop / this.Geometry.LineInc;

            //Convert the local coordinates to Cartesian ones, given the angle.
            Point2D localPoint = SurveyGeometryUtility.RotatePoint(this.SurveyAngle, new Point2D(xInLocalCoord, yInLocalCoord));
            // The point is computed for any input. The return value only reports whether the line
            // and crossline fall inside the geometry range.
            point = new Point2D(localPoint.X + this.AnchorBin.Location.X, localPoint.Y + this.AnchorBin.Location.Y);
            // Any point outside the survey range need to be masked.
            return line >= this.Geometry.FirstLine && line <= this.Geometry.LastLine &&
                crossLine >= this.Geometry.FirstCrossLine && crossLine <= this.Geometry.LastCrossLine;
        }

        /// <summary>
        /// Method to map XY to Line, Xline
        /// </summary>
        /// <param name="point">Mapped XY</param>
        /// <param name="line">Line value</param>
        /// <param name="crossLine">Xline value</param>
        /// <returns>True of the given XY is inside the survey geometry.
        /// False if its outside the survey geometry</returns>
        public bool ConvertXY2LT(Point2D point, out double line, out double crossLine)
        {
            if(!this.IsValid) throw new InvalidOperationException(Resources.ConvertXY2LTIsCalledWithInvalidSurvey3DMapping);
            var locPoint = new Point2D(point.X - this.AnchorBin.Location.X, point.Y - this.AnchorBin.Location.Y);
            // Inverse of ConvertLT2XY: translate to the anchor, then rotate back by the negative
            // angle.
            var rotatedPoint = SurveyGeometryUtility.RotatePoint(-1.0 * this.SurveyAngle, locPoint);

            line = this.AnchorBin.Line + rotatedPoint.Y * this.LinesAreBottomToTop * this.Geometry.LineInc / this.LineDistance;
            crossLine = this.AnchorBin.CrossLine + rotatedPoint.X * this.Geometry.CrossLineInc / this.CrossLineDistance;
            // Any point outside the survey range need to be masked.
            return line >= this.Geometry.FirstLine && line <= this.Geometry.LastLine &&
                crossLine >= this.Geometry.FirstCrossLine && crossLine <= this.Geometry.LastCrossLine;
        }

        internal void InitializeGeometryMaping()
        {
            LinesAreParallelToX = true;
            SurveyAngle = 0.0;
            IsValid = false;
            LinesAreBottomToTop = 1;
        }
        private static double GetDistanceSquareIJ(SurveyBin pi, SurveyBin pj)
        {
            return (pi.Location.X - pj.Location.X) * (pi.Location.X - pj.Location.X) +
                   (pi.Location.Y - pj.Location.Y) * (pi.Location.Y - pj.Location.Y);
        }

        private static double GetLineDiffSquareIJ(SurveyBin pi, SurveyBin pj)
        {
            return (pi.Line - pj.Line) * (pi.Line - pj.Line);
        }

        private static double GetTraceDiffSquareIJ(SurveyBin pi, SurveyBin pj)
        {
            return (pi.CrossLine - pj.CrossLine) * (pi.CrossLine - pj.CrossLine);
        }

        /// <summary>
        /// Solves d² = a·ΔL² + b·ΔT² from the pairs 1-0 and 2-0 by Cramer's rule. Example: ΔL=2,
        /// ΔT=0, d²=2500 and ΔL=0, ΔT=4, d²=2500 give 40000/64 = 625, so 25 per line. A zero
        /// denominator yields an infinite or NaN distance, not an exception.
        /// </summary>
        internal void CalculateBinDistance()
        {
            double numerator1 = GetDistanceSquareIJ(ControlPoints[1], ControlPoints[0]) * GetTraceDiffSquareIJ(ControlPoints[2], ControlPoints[0]) -
                                GetDistanceSquareIJ(ControlPoints[2], ControlPoints[0]) * GetTraceDiffSquareIJ(ControlPoints[1], ControlPoints[0]);
            double denominator1 = GetLineDiffSquareIJ(ControlPoints[1], ControlPoints[0]) * GetTraceDiffSquareIJ(ControlPoints[2], ControlPoints[0]) -
                                  GetLineDiffSquareIJ(ControlPoints[2], ControlPoints[0]) * GetTraceDiffSquareIJ(ControlPoints[1], ControlPoints[0]);
            LineDistance = Math.Sqrt(Math.Abs(numerator1 / denominator1)) * Geometry.LineInc;

            double numerator2 = GetDistanceSquareIJ(ControlPoints[1], ControlPoints[0]) * GetLineDiffSquareIJ(ControlPoints[2], ControlPoints[0]) -
                                GetDistanceSquareIJ(ControlPoints[2], ControlPoints[0]) * GetLineDiffSquareIJ(ControlPoints[1], ControlPoints[0]);
            double denominator2 = GetTraceDiffSquareIJ(ControlPoints[1], ControlPoints[0]) * GetLineDiffSquareIJ(ControlPoints[2], ControlPoints[0]) -
                                  GetTraceDiffSquareIJ(ControlPoints[2], ControlPoints[0]) * GetLineDiffSquareIJ(ControlPoints[1], ControlPoints[0]);
            CrossLineDistance = Math.Sqrt(Math.Abs(numerator2 / denominator2)) * Geometry.CrossLineInc;
        }

        // This method sum up the error in terms of how accurately we can convert XY to LT after we
        // adjust the angle. Unit of error is number of bins.
        internal double CheckAngleAdjustmentSanity()
        {
            double sumErrors = 0.0;
            for(int index = 0; index < 3; ++index)
            {
                // We should not mask points when cross-check the angle adjustment
                double tmpLine = 0.0, tmpCrossLine = 0.0;
                // ConvertXY2LT throws while IsValid is false, and this runs during construction.
                // The flag is forced on for the call and then restored.
                bool tmp = IsValid;
                IsValid = true;
                ConvertXY2LT(this.ControlPoints[index].Location, out tmpLine, out tmpCrossLine);
                IsValid = tmp;
                // Error is the sum of absolute line and crossline misses over all three control
                // points.
                sumErrors += Math.Abs(tmpLine - ControlPoints[index].Line) + Math.Abs(tmpCrossLine - ControlPoints[index].CrossLine);
            }
            return sumErrors;
        }

        // This method check if the given angle can resolve the case when the lines are parallel to X.
        // It also serves the purpose of adjusting the angle based on the actual converted value vs. the 
        // geometry
        internal bool CheckAngleAdjustment(double angle)
        {
            // The first guess is the first-to-second vector's angle in the local grid, built from
            // absolute bin counts times bin distances. order restores the line direction.
            int order = (ControlPoints[1].Line < ControlPoints[0].Line) ? -1 : 1;
            double firstGuess = Math.Atan2(
                Math.Abs(ControlPoints[1].Line - ControlPoints[0].Line) / Geometry.LineInc * LineDistance,
                Math.Abs(ControlPoints[1].CrossLine - ControlPoints[0].CrossLine) / Geometry.CrossLineInc * CrossLineDistance);

            double error1 = ComputeActualSurveyAngle(angle, 1, order, firstGuess);
            // Kept before the second attempt, which overwrites SurveyAngle.
            double angleError1 = SurveyAngle;

            double error2 = ComputeActualSurveyAngle(angle, -1, -order, firstGuess);

            // Example: LineDistance 25 and CrossLineDistance 12.5 give a tolerance of 1.25.
            double errorTolerance = Math.Min(LineDistance, CrossLineDistance) / 10.0;

            // if both errors are greater than error threshold, this mapping is invalid.
            // Return false
            if(error1 > errorTolerance && error2 > errorTolerance)
            {
                return false;
            }

            // Now, choose the one with smaller error.
            if(error1 < error2)
            { 
                this.LinesAreBottomToTop = 1;
                this.SurveyAngle = angleError1;
            }

            return true;
        }

        /// <summary>
        /// Side effects: sets LinesAreBottomToTop and SurveyAngle, then scores them. When the
        /// crossline decreases from first to second bin, the grid angle is mirrored to π minus the
        /// guess.
        /// </summary>
        private double ComputeActualSurveyAngle(double angle, int linesAreBottomToTop, int linesOrder, double firstGuess)
        {
            double tmpAngle = FirstBin.CrossLine < SecondBin.CrossLine ? (linesOrder * firstGuess) : 
                                            (Math.PI - (linesOrder * firstGuess));
            this.LinesAreBottomToTop = linesAreBottomToTop;
            this.SurveyAngle = angle - tmpAngle;
            return CheckAngleAdjustmentSanity();
        }
    }
}
