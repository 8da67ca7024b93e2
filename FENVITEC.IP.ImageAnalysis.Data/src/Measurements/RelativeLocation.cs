using System;
using System.Xml.Serialization;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    [Serializable]
    public class RelativeLocation : Location
    {
        /// <summary>
        /// Depth and distance start in metres, but callers may change their units;
        /// GetRelativePosition converts through base units.
        /// </summary>
        protected Scalar depth = new Scalar(metres);
        protected CustomisableAngle bearing = new CustomisableAngle();
        protected Angle dipAngle = new Angle();
        protected Scalar distance = new Scalar(metres);
        protected Deviation deviation = new Deviation();
        protected Sense relationship = new Sense(Sense.SenseCategories.Rotation, Sense.Senses.Undefined);

        private bool isNumericFormatFixed = false;

        /// <summary>
        /// Formats are fixed here and again on property access, because deserialisation can bypass
        /// the constructor and leave the flag false.
        /// </summary>
        public RelativeLocation()
        {
            //Constuctor
            FixNumericFormat();
        }

        public Scalar MeasuredDepth
        {
            get { return depth; }
        }

        public CustomisableAngle Bearing
        {
            get { FixNumericFormat(); return bearing; }
        }

        public Angle DipAngle
        {
            get
            {
                // FixNumericFormat reads dipAngle before the null check below, so a null dipAngle
                // fails there before being recreated.
                FixNumericFormat();
                if (dipAngle == null)
                {
                    dipAngle = new Angle();
                }

                return dipAngle; 
            }
        }

        public Scalar Distance
        {
            get { return distance; }
        }

        public Deviation Deviation
        {
            get { return deviation; }
        }

        public Sense Relationship
        {
            get { return relationship; }
        }

        /// <summary>
        /// Returns the Point3D relative to the location's origin, in the distance units
        /// </summary>
		public Point3D GetRelativePosition()
		{
            //Calculate the x and y components
            double x = Math.Cos(Bearing.ValueAsRadians)*Distance.Value;
            // Bearing is measured from the X axis: bearing 0 with distance 10 gives X=10, Y=0, and
            // 90 gives X=0, Y=10.
            double y = Math.Sin(Bearing.ValueAsRadians)*Distance.Value;
            
            //Calculate the depth. This magic conversion keeps the sign of the measured depth whilst swapping in the distance units
            double z = Distance.Unit.FromBase(MeasuredDepth.Unit.ToBase(MeasuredDepth.Value));

            //Build up a Point3D
            return new Point3D() { Unit = Distance.Unit, X = x, Y = y, Z = z };
		}

        public override string ToString()
        {
            //Return the value as a string
            string retVal = "Depth: " + depth.ToString();
            retVal += ", Bearing: " + bearing.ToString();
            retVal += ", Distance: " + distance.ToString();
            retVal += ", Deviation: " + deviation.ToString();

            return retVal;
        }

        public override string ToString(NumericFormat format)
        {
            //Return the value as a string
            string retVal = "Depth: " + depth.ToString(format);
            retVal += ", Bearing: " + bearing.ToString(format);
            retVal += ", Distance: " + distance.ToString(format);
            // Deviation ignores the passed format and uses its own.
            retVal += ", Deviation: " + deviation.ToString();

            return retVal;
        }

        /// <summary>
        /// Only Short gives a reduced string; every other display type falls back to the full form.
        /// </summary>
        public string ToString(ReferenceDisplayTypes displayType)
        {
            //Return the data as a string based on display type
            if (displayType == ReferenceDisplayTypes.Short)
            {
                //Return the shortened format
                string retVal = "Depth: " + depth.ToString();
                retVal += ", Bearing: " + bearing.ToString();

                return retVal;
            }

            //Return the full format
            return ToString();
        }

        internal void Rotate(Angle offset)
        {
            // Works on a plain Angle copy so the offset is added in the bearing's own unit; any
            // range handling belongs to the assignment back.
            Angle bearing = new Angle(this.bearing.Value, this.bearing.Unit);
            bearing.Value += offset.GetValue(this.bearing.Unit);
            this.bearing.Value = bearing.Value;
        }

        // Fix the numeric formats of the dip angle and bearing
        private void FixNumericFormat()
        {
            //Do we need to fix the number format
            if (!isNumericFormatFixed)
            {
                //Fix the dip angle to not include the sign
                dipAngle.GetNumericFormat().IncludeSign = false;
                dipAngle.GetNumericFormat().DecimalPlaces = 0;
                dipAngle.GetNumericFormat().LeadingZeroes = 2;

                //Fix the bearing to not have decimal places
                bearing.GetNumericFormat().DecimalPlaces = 0;

                //Set the flag to prevent the fixup being applied repeatedly
                isNumericFormatFixed = true;
            }
        }

        /// <summary>
        /// Static field initialisers run before instance initialisers, so depth and distance can
        /// use this unit.
        /// </summary>
        private static Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
    }
}
