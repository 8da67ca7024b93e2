using System;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Measurements
{
    #region Numeric Data Types

    [Serializable()]
    public abstract class Measurement : IValue
    {
        public abstract override string ToString();
    }

    /// <summary>
    /// A number held in the base unit of its category. The unit only controls how Value is read and
    /// written.
    /// </summary>
    [Serializable()]
    public abstract class NumericMeasurement : Measurement, INumericValue, IValue
    {
        protected NumericFormat numericFormat = new NumericFormat(3, 1);
        protected Unit unit;

        public NumericMeasurement(Unit unit)
        {
            this.unit = unit;
        }

        /// <value>
        /// Gets or sets the unit type used to interpret this dataType.
        /// </value>
        public Unit Unit
        {
            get { return unit; }
            // The stored number stays in base units, so changing the unit changes what Value reads
            // but not the quantity. CanConvert must be true or this throws.
            set
            {
                if (unit.CanConvert(value))
                {
                    this.value = GetValue(unit.Category.BaseUnit);
                    unit = value;
                }
                else
                {
                    throw new Exception("Cannot use unit type " + value.Name + " for " + GetType().Name +
                                        " data type as it is from a different unit categories (" +
                                        GetType().Name + " is from " + unit.Category.Name + " and " +
                                        value.Name + " is from " + value.Category.Name + ").");
                }
            }
        }

        /// <value>
        /// Gets or sets the value in the currently set unit type.
        /// </value>
        public virtual double Value
        {
            // Value is always expressed in the current unit. The field behind it is always in the
            // base unit.
            get { return unit.FromBase(value); }
            set { this.value = unit.ToBase(value); }
        }

        /// <summary>
        /// Gets the value in the unit specified.
        /// </summary>
        public virtual double GetValue(Unit outUnit)
        {
            // The conversion is taken from the stored base value, so the current unit does not
            // affect the result.
            if (outUnit.CanConvert(unit))
            {
                return outUnit.FromBase(value);
            }
            throw new Exception(
                "Cannot convert a " + unit.Name + " value to a " + outUnit.Name +
                " value. The two unit types are from different unit categories (" + unit.Name + " is from "
                +
                unit.Category.Name + " and " + outUnit.Name +
                " is from " + outUnit.Category.Name + ").");
        }

        /// <summary>
        /// Sets the value in the unit specified.
        /// </summary>
        public virtual void SetValue(double inValue, Unit inUnit)
        {
            if (unit.CanConvert(inUnit))
            {
                value = inUnit.ToBase(inValue);
            }
            else
            {
                throw new Exception(
                    "Cannot convert a " + inUnit.Name + " value to a " + unit.Name +
                    " value. The two unit types are from different unit categories (" + inUnit.Name +
                    " is from " + inUnit.Category.Name + " and " + unit.Name + " is from " + unit.Category.Name +
                    ").");
            }
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit.
        /// </summary>
        public override string ToString()
        {
            // Uses this object's own format instance, so edits made through GetNumericFormat show
            // up here.
            return Unit.ToString(Value, numericFormat);
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit and format.
        /// </summary>
        public virtual string ToString(NumericFormat format)
        {
            return Unit.ToString(Value, format);
        }

        /// <summary>
        /// Returns a readable string of the value using the specified unit.
        /// </summary>
        public virtual string ToString(Unit displayUnit)
        {
            if (unit.CanConvert(displayUnit))
            {
                var converted = GetValue(displayUnit);
                return displayUnit.ToString(converted, numericFormat);
            }
            throw new Exception("Cannot use unit type " + displayUnit.Name + " for " + GetType().Name +
                                " data type as it is from a different unit category (" + GetType().Name +
                                " is from " + unit.Category.Name + " and " + displayUnit.Name + " is from " +
                                displayUnit.Category.Name + ").");
        }

        #region NumericFormat

        /// <summary>
        /// Returns the numeric format of the data.
        /// </summary>
        public NumericFormat GetNumericFormat()
        {
            // Returns the live instance rather than a copy. Changes made to it affect every later
            // ToString call.
            return numericFormat;
        }

        /// <summary>
        /// Resets the numeric format.
        /// </summary>
        public void ResetNumericFormat()
        {
            numericFormat.Reset();
        }

        #endregion NumericFormat

        #region NullValue

        /// <summary>
        /// Returns true if the current dataType is the null double value (-999).
        /// </summary>
        public bool IsNullValueDouble()
        {
            // Checks the value in the current unit, so the result depends on which unit is set.
            return IsNullValueDouble(Value);
        }

        /// <summary>
        /// Returns true if the specified value is the null double value (-999).
        /// </summary>
        /// <param name="value">Value to check.</param>
        public static bool IsNullValueDouble(double value)
        {
            // The cast truncates toward zero, so any value strictly between -1000 and -998 counts
            // as null. For example, -999.7 becomes -999 and matches.
            return (int)value == -999d;
        }

        #endregion NullValue

        protected double value;
    }

    /// <summary>
    /// An angle value type.
    /// </summary>
    [Serializable()]
    public class Angle : NumericMeasurement
    {
        /// <summary>
        /// The default unit is degrees. Constructors that take a unit set it before the value, so
        /// the value is read in that unit.
        /// </summary>
        public Angle() : base(Angle.degrees)
        {
        }

        public Angle(double value) : this()
        {
            Value = value;
        }

        public Angle(double value, Unit unit) : this()
        {
            // The unit must be set before Value. Otherwise the number would be read as degrees.
            Unit = unit;
            Value = value;
        }

        public Angle(Angle a) : this()
        {
            Unit = a.Unit;
            Value = a.Value;
        }

        /// <summary>
        /// These limits are also the range that Normalise wraps into. Subclasses change it through
        /// GetMinimum and GetMaximum.
        /// </summary>
        private const float minimum = 0;
        private const float maximum = 360;
        internal const double minimumDegreesNormalization = 0;
        internal const double maximumDegreesNormalization = 360;
        internal bool autoNormalise = true;
        private static readonly Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
        private static readonly Unit radians = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians);

        /// <value>
        /// Gets or sets whether the value is normalised within the range minimum-maximum.
        /// </value>
        public bool AutoNormalise
        {
            get { return autoNormalise; }
            set { autoNormalise = value; }
        }

        /// <value>
        /// Gets or sets the value in the currently set unit type.
        /// </value>
        public override double Value
        {
            get { return unit.FromBase(value); }
            set { SetValue(value, unit); }
        }

        /// <summary>
        /// Sets the value in the unit specified.
        /// </summary>
        public override void SetValue(double inValue, Unit inUnit)
        {
            if (unit.CanConvert(inUnit))
            {
                double baseValue = inUnit.ToBase(inValue);

                // With normalisation on, no out-of-range value is rejected; it is wrapped instead.
                // With it off, anything outside Minimum..Maximum throws.
                if (autoNormalise)
                {
                    value = Normalise(baseValue);
                }
                else
                {
                    if (IsValid(baseValue))
                    {
                        value = baseValue;
                    }
                    else
                    {
                        // The error message shows the value and limits in the base unit, not the
                        // caller's unit.
                        string error = unit.Category.BaseUnit.ToString(baseValue);
                        string minimumDegreesString = unit.Category.BaseUnit.ToString(Minimum);
                        string maximumDegreesString = unit.Category.BaseUnit.ToString(Maximum);
                        throw new Exception("Value (" + error + ") out of range for " + GetType().Name +
                                            " data type. Value must be ≥ " + minimumDegreesString + " and ≤ " +
                                            maximumDegreesString + ".");
                    }
                }
            }
            else
            {
                throw new Exception(
                    "Cannot convert a " + inUnit.Name + " value to a " + unit.Name +
                    " value. The two unit types are from different unit categories (" + inUnit.Name +
                    " is from " + inUnit.Category.Name + " and " + unit.Name + " is from " + unit.Category.Name +
                    ").");
            }
        }

        public float Minimum
        {
            get { return GetMinimum(); }
        }

        protected virtual float GetMinimum()
        {
            return minimum;
        }

        protected virtual float GetMaximum()
        {
            return maximum;
        }

        public float Maximum
        {
            get { return GetMaximum(); }
        }

        public double ValueAsRadians
        {
            get
            {
                double baseValue = Unit.ToBase(Value);
                // ConvertDegreesToRadians relies on the same conversion, so the base unit is
                // treated as degrees.
                return UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians).FromBase(baseValue);
            }
        }

        public static double ConvertDegreesToRadians(double angleDegrees)
        {
            return radians.FromBase(angleDegrees);
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit.
        /// </summary>
        public override string ToString()
        {
            return Unit.ToString(Value, numericFormat);
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit and format.
        /// </summary>
        public override string ToString(NumericFormat format)
        {
            return Unit.ToString(Value, format);
        }

        protected bool IsValid(double value)
        {
            return (value >= Minimum && value <= Maximum);
        }

        /// <summary>
        /// Wraps only when the range is exactly 0..360. For example, -30 becomes 330 and 725
        /// becomes 5. Any other range returns the value unchanged, so a customised angle with
        /// autoNormalise on is stored as given.
        /// </summary>
        public double Normalise(double value)
        {
            //doesn't work for 2-361degrees range
            if (Minimum == 0 && Maximum == maximum)
            {
                while (value < Minimum || value >= Maximum)
                {
                    if (value < Minimum)
                    {
                        value += Maximum;
                    }
                    else
                    {
                        value -= Maximum;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Wraps into [0, 360), whatever the instance limits are. For example, -90 becomes 270 and
        /// 360 becomes 0.
        /// </summary>
        public static double NormaliseAngleInDegrees(double value)
        {
            while (value < minimumDegreesNormalization || value >= maximumDegreesNormalization)
            {
                if (value < minimumDegreesNormalization)
                {
                    value += maximumDegreesNormalization;
                }
                else
                {
                    value -= maximumDegreesNormalization;
                }
            }
            return value;
        }

        /// <summary>
        /// Converts a pole direction to its plane: the angle becomes 90 minus the angle, and the
        /// azimuth turns half a circle. For example, azimuth 30 and angle 60 become azimuth 210 and
        /// angle 30.
        /// </summary>
        public static void GetPoleToPlane(ref double azimuthDegrees, ref double angleDegrees)
        {
            angleDegrees = 90 - angleDegrees;
            azimuthDegrees = Normalise(azimuthDegrees + 180, minimumDegreesNormalization,
                maximumDegreesNormalization);
        }

        /// <summary>
        /// Used here with 0 and 360, where -30 plus 360 gives 330 and 540 minus 360 gives 180.
        /// </summary>
        public static double Normalise(double value, double minValue, double maxValue)
        {
            while (value < minValue || value >= maxValue)
            {
                if (value < maxValue)
                {
                    value += maxValue - minValue;
                }
                else
                {
                    value -= maxValue - minValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Gives the shorter way round, in the range 0..180. For example, 350 and 10 give 20, not
        /// 340.
        /// </summary>
        public static double CalculateDistanceBetweenAnglesInDegrees(double angle1Degrees, double angle2Degrees)
        {
            double distAnticlockwise = NormaliseAngleInDegrees(angle1Degrees - angle2Degrees);
            double distClockwise = NormaliseAngleInDegrees(angle2Degrees - angle1Degrees);
            return Math.Min(distClockwise, distAnticlockwise);
        }

        /// <summary>
        /// True when the shorter turn from angleStart is clockwise. For example, from 350 to 10 is
        /// 20 clockwise against 340, so the result is true. Exactly 180 apart, or equal angles,
        /// give false.
        /// </summary>
        public static bool IsAngleClockwise(double angleStart, double angleToTest)
        {
            double distAnticlockwise = NormaliseAngleInDegrees(angleStart - angleToTest);
            double distClockwise = NormaliseAngleInDegrees(angleToTest - angleStart);
            return distClockwise < distAnticlockwise;
        }

        #region operators

        //add two
        public static Angle operator +(Angle A, Angle B)
        {
            // Adds the base values, which are read as degrees by the constructor and normalised.
            // The unit of A is applied afterwards, so the quantity does not change.
            Angle a = new Angle(A.value + B.value);
            a.Unit = A.Unit;
            return a;
        }

        //subtract two
        public static Angle operator -(Angle A, Angle B)
        {
            Angle a = new Angle(A.value - B.value);
            a.Unit = A.Unit;
            return a;
        }

        public static Angle operator +(Angle A, double B)
        {
            // Here B is taken in A's unit. For example, 350 degrees plus 20 gives 10 after
            // normalisation.
            Angle a = new Angle();
            a.Unit = A.Unit;
            a.Value = A.Value + B;
            return a;
        }

        public static Angle operator -(Angle A, double B)
        {
            Angle a = new Angle();
            a.Unit = A.Unit;
            a.Value = A.Value - B;
            return a;
        }

        #endregion
    }

    /// <summary>
    /// Always normalises into 0..360. The display uses three leading zeros.
    /// </summary>
    [Serializable()]
    public class Azimuth : Angle
    {
        public Azimuth()
        {
            autoNormalise = true;
            // This edits the current value only. Its initial value is still 1, so
            // ResetNumericFormat brings the leading zeros back to 1.
            numericFormat.LeadingZeroes = 3;
        }

        public Azimuth(double value) : base(value)
        {
            autoNormalise = true;
            numericFormat.LeadingZeroes = 3;
        }

        public new bool IsValid(double value)
        {
            return base.IsValid(value);
        }

        private const float minimum = 0;
        private const float maximum = 360;

        protected override float GetMaximum()
        {
            return maximum;
        }

        protected override float GetMinimum()
        {
            return minimum;
        }
    }

    //needed because you cannot customise an angle because its minimum is always 0
    [Serializable()]
    public class CustomisableAngle : Angle
    {
        /// <summary>
        /// These fields back Minimum and Maximum for this class and its subclasses. Normalise wraps
        /// only while they stay 0 and 360.
        /// </summary>
        internal float minimum = 0;
        internal float maximum = 360;

        public CustomisableAngle()
        {
        }

        public CustomisableAngle(double value) : base(value)
        {
        }

        public CustomisableAngle(double value, Unit unit) : base(value, unit)
        {
        }

        public CustomisableAngle(Angle a) : base(a)
        {
        }

        protected override float GetMaximum()
        {
            return maximum;
        }

        protected override float GetMinimum()
        {
            return minimum;
        }

        /// <summary>
        /// Hides the read-only Angle.Minimum. Code holding an Angle reference can read the limit
        /// but not set it.
        /// </summary>
        public new float Minimum
        {
            get { return base.Minimum; }
            set { minimum = value; }
        }

        public new float Maximum
        {
            get { return base.Maximum; }
            set { maximum = value; }
        }
    }

    /// <summary>
    /// A line between two 3D points.
    /// </summary>
    [Serializable()]
    public class Line3D : Measurement
    {
        private Point3D start = new Point3D();
        private Point3D end = new Point3D();

        ///<value>
        /// The start point.
        ///</value>
        public Point3D Start
        {
            // Returns the live point, so callers move the line by editing this point.
            get { return start; }
        }

        ///<value>
        /// The end point.
        ///</value>
        public Point3D End
        {
            get { return end; }
        }

        public override string ToString()
        {
            // Each end is formatted with its own format. ToString(format) applies one format to
            // both ends.
            return ToString(start.GetNumericFormat(), end.GetNumericFormat());
        }

        public virtual string ToString(NumericFormat format)
        {
            return ToString(format, format);
        }

        private string ToString(NumericFormat startFormat, NumericFormat endFormat)
        {
            return start.ToString(startFormat) + " to " + end.ToString(endFormat);
        }
    }

    /// <summary>
    /// Coordinates are stored in base units. Unit sets how X and Y read and write, and it defaults
    /// to metres.
    /// </summary>
    [Serializable()]
    public class Point2D : Measurement, INumericValue
    {
        protected NumericFormat numericFormat = new NumericFormat(3, 1);
        protected double x;
        protected double y;
        protected Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);

        ///<value>
        /// The x coordinate of the point.
        ///</value>
        public virtual double X
        {
            get { return unit.FromBase(x); }
            set { x = unit.ToBase(value); }
        }

        ///<value>
        /// The y coordinate of the point.
        ///</value>
        public virtual double Y
        {
            get { return unit.FromBase(y); }
            set { y = unit.ToBase(value); }
        }

        /// <value>
        /// Gets or sets the unit type used to interpret this dataType.
        /// </value>
        public Unit Unit
        {
            get { return unit; }
            set
            {
                // Only the unit changes. The stored base coordinates are kept, so the point stays
                // in the same place.
                if (value.CanConvert(unit))
                {
                    unit = value;
                }
                else
                {
                    throw new Exception("Cannot use unit type " + value.Name + " for " + GetType().Name +
                                        " data type as it is from a different unit categories (" + GetType().Name +
                                        " is from " + unit.Category.Name + " and " + value.Name + " is from " +
                                        value.Category.Name + ").");
                }
            }
        }

        public void Set(double x, double y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return ToString(numericFormat);
        }

        public virtual string ToString(NumericFormat format)
        {
            return "X: " + unit.ToString(X, format) + ", Y: " + unit.ToString(Y, format);
        }

        #region NumericFormat

        public NumericFormat GetNumericFormat()
        {
            return numericFormat;
        }

        public void ResetNumericFormat()
        {
            numericFormat.Reset();
        }

        #endregion NumericFormat

        public Point2D Add(Point2D point)
        {
            return Add(point, 1);
        }

        public Point2D Subtract(Point2D point)
        {
            return Add(point, -1);
        }

        private Point2D Add(Point2D point, int multiplier)
        {
            Point2D result = new Point2D();
            result.Unit = Unit;
            // The other point is converted through the base unit into this point's unit, so mixed
            // units add correctly. A multiplier of -1 turns this into a subtraction.
            result.X = X + Unit.FromBase(point.Unit.ToBase(point.X))*multiplier;
            result.Y = Y + Unit.FromBase(point.Unit.ToBase(point.Y))*multiplier;

            return result;
        }

        public Point2D Clone()
        {
            Point2D clone = new Point2D();
            // The clone shares the same NumericFormat instance, so format changes made on one show
            // on the other.
            clone.numericFormat = numericFormat;
            clone.unit = unit;
            clone.x = x;
            clone.y = y;
            return clone;
        }

        public double DistanceTo(Point2D point)
        {
            return DistanceTo(point, Unit);
        }

        public double DistanceTo(Point2D point, Unit requiredUnits)
        {
            // Both points go through the base unit into requiredUnits before differencing, so they
            // may use different units.
            double dx = requiredUnits.FromBase(Unit.ToBase(X)) -
                        requiredUnits.FromBase(point.Unit.ToBase(point.X));
            double dy = requiredUnits.FromBase(Unit.ToBase(Y)) -
                        requiredUnits.FromBase(point.Unit.ToBase(point.Y));
            return Math.Sqrt(dx*dx + dy*dy);
        }

        public Scalar DistanceToAsScalar(Point2D point, Unit requiredUnits)
        {
            double distance = DistanceTo(point, requiredUnits);
            return new Scalar(requiredUnits, distance);
        }
    }

    [Serializable()]
    public class Point3D : Point2D
    {
        private double z;

        ///<value>
        /// The z coordinate of the point.
        ///</value>
        public virtual double Z
        {
            get { return unit.FromBase(z); }
            set { z = unit.ToBase(value); }
        }

        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString(NumericFormat format)
        {
            return "X: " + unit.ToString(X, format) + ", Y: " + unit.ToString(Y, format) + ", Z: " +
                   unit.ToString(Z, format);
        }

        /// <summary>
        /// This hides the 2D version rather than overriding it. A call through a Point2D reference
        /// uses Point2D.Add and sets no Z.
        /// </summary>
        public new Point3D Add(Point3D point)
        {
            return Add(point, 1);
        }

        public new Point3D Subtract(Point3D point)
        {
            return Add(point, -1);
        }

        private Point3D Add(Point3D point, int multiplier)
        {
            Point3D result = new Point3D();
            result.Unit = Unit;
            result.X = X + Unit.FromBase(point.Unit.ToBase(point.X))*multiplier;
            result.Y = Y + Unit.FromBase(point.Unit.ToBase(point.Y))*multiplier;
            result.Z = Z + Unit.FromBase(point.Unit.ToBase(point.Z))*multiplier;

            return result;
        }

        public new Point3D Clone()
        {
            Point3D clone = new Point3D();
            clone.numericFormat = numericFormat;
            clone.unit = unit;
            clone.x = x;
            clone.y = y;
            clone.z = z;
            return clone;
        }

        public double DistanceTo(Point3D point)
        {
            return DistanceTo(point, Unit);
        }

        public double DistanceTo(Point3D point, Unit requiredUnits)
        {
            double dx = requiredUnits.FromBase(Unit.ToBase(X)) - requiredUnits.FromBase(point.Unit.ToBase(point.X));
            double dy = requiredUnits.FromBase(Unit.ToBase(Y)) - requiredUnits.FromBase(point.Unit.ToBase(point.Y));
            double dz = requiredUnits.FromBase(Unit.ToBase(Z)) - requiredUnits.FromBase(point.Unit.ToBase(point.Z));
            return Math.Sqrt(dx*dx + dy*dy + dz*dz);
        }
    }

    /// <summary>
    /// A direction held in radians. The azimuth is measured in the x-y plane from +x toward +y, and
    /// the deviation from +z. Magnitude defaults to 1 in the General unit.
    /// </summary>
    public class Trajectory
    {
        private double _azimuthRadians;
        private double _deviationRadians;
        private Scalar _magnitude;

        public Trajectory()
        {
            _magnitude = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.General), 1);
        }

        public double AzimuthDegrees
        {
            get { return _azimuthRadians*180/Math.PI; }
            set { _azimuthRadians = value*Math.PI/180; }
        }

        public double DeviationDegrees
        {
            get { return _deviationRadians*180/Math.PI; }
            set { _deviationRadians = value*Math.PI/180; }
        }

        public double AzimuthRadians
        {
            get { return _azimuthRadians; }
            set { _azimuthRadians = value; }
        }

        public double DeviationRadians
        {
            get { return _deviationRadians; }
            set { _deviationRadians = value; }
        }

        public Angle Azimuth
        {
            get
            {
                // A new Angle is built on each read, so editing the returned object does not
                // change the trajectory.
                return new Angle(_azimuthRadians, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians));
            }
            set { _azimuthRadians = value.ValueAsRadians; }
        }

        public Angle Deviation
        {
            get
            {
                Angle theResult = new Angle(_deviationRadians,
                    UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Radians));
                return theResult;
            }
            set { _deviationRadians = value.ValueAsRadians; }
        }

        public Scalar Magnitude
        {
            get { return _magnitude; }
            set { _magnitude = value; }
        }

        /// <summary>
        /// Spherical to Cartesian. For example, magnitude 2, deviation 90° and azimuth 0 give (2,
        /// 0, 0), while deviation 0 gives (0, 0, 2). The result takes the magnitude's unit.
        /// </summary>
        public Vector3D ToCartesian()
        {
            double x = _magnitude.Value*Math.Sin(_deviationRadians)*Math.Cos(_azimuthRadians);
            double y = _magnitude.Value*Math.Sin(_deviationRadians)*Math.Sin(_azimuthRadians);
            double z = _magnitude.Value*Math.Cos(_deviationRadians);

            Vector3D theResult = new Vector3D();
            theResult.Unit = _magnitude.Unit;
            theResult.Set(x, y, z);

            return theResult;
        }

        public void ValidateDeviation()
        {
            _deviationRadians = ValidateAngle(_deviationRadians);
        }

        public void ValidateAzimuth()
        {
            _azimuthRadians = ValidateAngle(_azimuthRadians);
        }

        /// <summary>
        /// Folds any angle into 0..π/2 by removing multiples of π and mirroring about π/2. For
        /// example, 3π/4 becomes π/4, and -π/6 becomes 5π/6 and then π/6.
        /// </summary>
        public double ValidateAngle(double angle)
        {
            double result = angle;

            //If its a negative angle then add PI to bring it into positive space
            while (result < 0)
            {
                result += Math.PI;
            }

            //Then subtract PI until within the range 0 <= result <= PI
            while (result > Math.PI)
            {
                result -= Math.PI;
            }


            //If its in the range PI/2 < result <= PI then convert it to
            //the equivalent angle in the range 0 <= result < PI/2
            if (result > Math.PI/2)
            {
                result = Math.PI - result;
            }

            return result;
        }
    }

    /// <summary>
    /// A three-dimensional vector.
    /// </summary>
    [Serializable()]
    public class Vector3D : Measurement, INumericValue
    {
        private double x;
        private double y;
        private double z;

        private NumericFormat numericFormat = new NumericFormat(3, 1);
        private Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);

        public Vector3D()
        {
        }

        public Vector3D(double x, double y, double z)
        {
            // Writes base values directly, without going through the unit. Set converts from the
            // current unit instead.
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3D(double[] xyz)
        {
            Array = xyz;
        }

        /// <summary>
        /// Gets or sets the X-component.
        /// </summary>
        public double X
        {
            get { return unit.FromBase(x); }
            set { x = unit.ToBase(value); }
        }

        /// <summary>
        /// Gets or sets the Y-component.
        /// </summary>
        public double Y
        {
            get { return unit.FromBase(y); }
            set { y = unit.ToBase(value); }
        }

        /// <summary>
        /// Gets or sets the Z-component.
        /// </summary>
        public double Z
        {
            get { return unit.FromBase(z); }
            set { z = unit.ToBase(value); }
        }

        /// <summary>
        /// Gets or sets the unit type used to interpret this measurement.
        /// </summary>
        public Unit Unit
        {
            get { return unit; }
            set
            {
                if (value.CanConvert(unit))
                {
                    unit = value;
                }
                else
                {
                    throw new Exception("Cannot use unit type " + value.Name + " for " + GetType().Name +
                                        " data type as it is from a different unit categories (" + GetType().Name +
                                        " is from " + unit.Category.Name + " and " + value.Name + " is from " +
                                        value.Category.Name + ").");
                }
            }
        }

        /// <summary>
        /// Gets the Vector as an array in the currently set unit type.
        /// </summary>
        /// <value>An array containing the x,y,z values.</value>
        public double[] Array
        {
            get
            {
                // Returns the base-unit fields, not values in the current unit. The setter takes
                // base values too, and it reads indexes 0 to 2, so a shorter array throws.
                double[] array = new Double[3];
                array[0] = x;
                array[1] = y;
                array[2] = z;
                return array;
            }
            set
            {
                x = value[0];
                y = value[1];
                z = value[2];
            }
        }

        /// <summary>
        /// Gets the magnitude of the vector:
        /// |v| = square_root(x^2 + y^2 + z^2).
        /// </summary>
        /// <value>Magnitude as a <see cref="system.double">double</see> value.</value>
        public double Magnitude
        {
            get
            {
                // Computed from X, Y and Z in the current unit, so the length is in that unit.
                double length = 0;
                length += Math.Pow(X, 2);
                length += Math.Pow(Y, 2);
                length += Math.Pow(Z, 2);
                length = Math.Sqrt(length);
                return length;
            }
        }

        /// <summary>
        /// Converts the <see cref="Unit"/> of the Vector to the base unit, making it
        /// much easier to perform arithmetic operations on. 
        /// </summary>
        /// <returns>The Vector in the base unit.</returns>
        public Vector3D AsBaseUnit()
        {
            // A new vector with the same base values and the default unit of metres. The operators
            // below rely on it.
            Vector3D result = new Vector3D();

            result.x = x;
            result.y = y;
            result.z = z;
            return result;
        }


        /// <summary>
        /// Adds 2 vectors by simple addition of the x,y,z components.
        /// <para>[x1, y1, z1] + [x2, y2, z2] = [x1+x2, y1+y2, z1+z2]
        /// </para>
        /// </summary>
        public static Vector3D operator +(Vector3D A, Vector3D B)
        {
            A = A.AsBaseUnit();
            B = B.AsBaseUnit();

            return new Vector3D(A.X + B.X, A.Y + B.Y, A.Z + B.Z);
        }

        /// <summary>
        /// Adds a double to a vector by performing [x1+double, y1+double, z1+double]
        /// 
        /// </summary>
        public static Vector3D operator +(Vector3D A, double f)
        {
            A = A.AsBaseUnit();
            return new Vector3D(A.X + f, A.Y + f, A.Z + f);
        }


        /// <summary>
        /// Subtracts 2 vectors by simple subtraction of the x,y,z components.
        /// <para>[x1, y1, z1] - [x2, y2, z2] = [x1-x2, y1-y2, z1-z2]
        /// </para>
        /// </summary>
        public static Vector3D operator -(Vector3D A, Vector3D B)
        {
            A = A.AsBaseUnit();
            B = B.AsBaseUnit();
            return new Vector3D(A.X - B.X, A.Y - B.Y, A.Z - B.Z);
        }

        /// <summary>
        /// Sutracts a <see cref="System.Double">double</see> from a vector by
        /// performing [x1-double, y1-double, z1-double]
        /// </summary>
        public static Vector3D operator -(Vector3D A, double f)
        {
            A = A.AsBaseUnit();
            return new Vector3D(A.X - f, A.Y - f, A.Z - f);
        }

        /// <summary>
        /// Unary negation.
        /// [x1, y1, z1] = [-x1, -y1, -z1]
        /// </summary>
        public static Vector3D operator -(Vector3D A)
        {
            A = A.AsBaseUnit();
            return new Vector3D(-A.X, -A.Y, -A.Z);
        }

        /// <summary>
        /// Subtracts a vector from a <see cref="System.Double">double</see> by
        /// performing [double-x1, double-y1, double-z1]
        /// </summary>
        public static Vector3D operator -(double f, Vector3D A)
        {
            A = A.AsBaseUnit();
            return new Vector3D(f - A.X, f - A.Y, f - A.Z);
        }

        /// <summary>
        /// Cross product of 2 vectors [x1, y1, z1] X [x2, y2, z2]
        /// </summary>
        /// <param name="A">First Vector.</param>
        /// <param name="B">Second Vector.</param>
        /// <returns>Cross product as a Vector.</returns>
        public static Vector3D operator ^(Vector3D A, Vector3D B)
        {
            A = A.AsBaseUnit();
            B = B.AsBaseUnit();
            // The ^ operator is the cross product, not exclusive-or. For example, (1,0,0) ^
            // (0,1,0) gives (0,0,1).
            return new Vector3D(A.Y*B.Z - A.Z*B.Y, A.Z*B.X - A.X*B.Z, A.X*B.Y - A.Y*B.X);
        }

        /// <summary>
        /// Dot product of 2 vectors [x1, y1, z1].[x2, y2, z2]
        /// </summary>
        /// <param name="A">First Vector.</param>
        /// <param name="B">Second Vector.</param>
        /// <returns>Dot product as a <see cref="System.Double">double</see>.</returns>
        public static double operator *(Vector3D A, Vector3D B)
        {
            A = A.AsBaseUnit();
            B = B.AsBaseUnit();
            // The * operator between two vectors is the dot product and returns a number, not a
            // vector.
            return (A.X*B.X + A.Y*B.Y + A.Z*B.Z);
        }

        /// <summary>
        /// Multiplies a vector by a <see cref="System.Double">double</see> by
        /// performing [x1*double, y1*double, z1*double].
        /// </summary>
        public static Vector3D operator *(Vector3D A, double f)
        {
            A = A.AsBaseUnit();
            return new Vector3D(A.X*f, A.Y*f, A.Z*f);
        }

        /// <summary>
        /// Divides a vector by a <see cref="System.Double">double</see> by
        /// performing [x1/double, y1/double, z1/double]
        /// </summary>
        public static Vector3D operator /(Vector3D A, double f)
        {
            A = A.AsBaseUnit();
            // Follows IEEE double rules, so dividing by 0 gives infinity, or NaN for 0/0, with no
            // exception.
            return new Vector3D(A.X/f, A.Y/f, A.Z/f);
        }

        /// <summary>
        /// Divides a vector by a <see cref="System.Double">double</see> by
        /// performing [double/x1, double/y1, double/z1]
        /// </summary>
        public static Vector3D operator /(double f, Vector3D A)
        {
            A = A.AsBaseUnit();
            return new Vector3D(f/A.X, f/A.Y, f/A.Z);
        }

        /// <summary>
        /// Divides a vector by another vector by
        /// performing [x1/x2, y1/y2, z1/z2]
        /// </summary>
        public static Vector3D operator /(Vector3D A, Vector3D B)
        {
            A = A.AsBaseUnit();
            B = B.AsBaseUnit();
            return new Vector3D(A.X/B.X, A.Y/B.Y, A.Z/B.Z);
        }

        /// <summary>Gets or sets the Vector by index.</summary>
        public double this[int index]
        {
            get { return Array[index]; }
            set
            {
                // Takes a copy of the array, changes one entry and writes all three back. Writing
                // to the array from Array directly would change nothing.
                double[] array = Array;
                array[index] = value;
                Array = array;
            }
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit.
        /// </summary>
        public override string ToString()
        {
            return ToString(numericFormat);
        }

        /// <summary>
        /// Returns a readable string of the value using the currently set unit and format.
        /// </summary>
        public virtual string ToString(NumericFormat format)
        {
            return "(" + unit.ToString(X, format) + ", " + unit.ToString(Y, format) + ", " + unit.ToString(Z, format) + ")";
        }

        /// <summary>
        /// Sets the values of the vector using the currently set unit.
        /// </summary>
        /// <param name="x">X-component value of the vector.</param>
        /// <param name="y">Y-component value of the vector.</param>
        /// <param name="z">Z-component value of the vector.</param>
        public void Set(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        #region NumericFormat

        /// <summary>
        /// Returns the numeric format of the data.
        /// </summary>
        public NumericFormat GetNumericFormat()
        {
            return numericFormat;
        }

        /// <summary>
        /// Resets the numeric format.
        /// </summary>
        public void ResetNumericFormat()
        {
            numericFormat.Reset();
        }

        #endregion NumericFormat

        public Trajectory ToSpherical()
        {
            Trajectory spherical = new Trajectory();
            Scalar length = new Scalar(Unit, Magnitude);
            // A zero vector gives 0/0, and so a NaN inclination. Acos returns 0..π measured from
            // +z.
            double angleInclination = Math.Acos(Z/Magnitude);
            // Uses the raw base fields. Atan2 returns -π..π, so azimuths west of the x-axis come
            // out negative.
            double angleAzimuth = Math.Atan2(y, x);

            spherical.Magnitude = length;
            spherical.DeviationRadians = angleInclination;
            spherical.AzimuthRadians = angleAzimuth;

            return spherical;
        }
    }

    #endregion

    #region Vertical Angles

    /// <summary>
    /// Limits are 0..90 with no normalisation, so a later Value outside that range throws.
    /// </summary>
    [Serializable()]
    public class VerticalAngle1 : CustomisableAngle
    {
        public VerticalAngle1()
        {
            autoNormalise = false;
            numericFormat.LeadingZeroes = 2;
            minimum = 0;
            maximum = 90;
        }

        /// <summary>
        /// The base constructor sets the value before these limits and flags change. That value is
        /// therefore normalised into 0..360 and not range-checked.
        /// </summary>
        public VerticalAngle1(double value) : base(value)
        {
            autoNormalise = false;
            numericFormat.LeadingZeroes = 2;
            minimum = 0;
            maximum = 90;
        }

        public static bool IsValid(double value)
        {
            // A temporary instance is built just to read its limits. Values 0 and 90 count as
            // valid.
            VerticalAngle1 va = new VerticalAngle1();
            return value >= va.Minimum && value <= va.Maximum;
        }
    }

    [Serializable()]
    public class VerticalAngle2 : CustomisableAngle
    {
        /// <summary>
        /// Normalisation is on, but with a -360..360 range Normalise leaves values as given and
        /// does not check them.
        /// </summary>
        public VerticalAngle2()
        {
            autoNormalise = true;
            numericFormat.LeadingZeroes = 2;
            minimum = -360;
            maximum = 360;
        }

        public VerticalAngle2(double value) : base(value)
        {
            autoNormalise = true;
            numericFormat.LeadingZeroes = 2;
            minimum = -360;
            maximum = 360;
        }

        public static bool IsValid(double value)
        {
            VerticalAngle2 va = new VerticalAngle2();
            return value >= va.Minimum && value <= va.Maximum;
        }
    }
}

#endregion Vertical Angles
