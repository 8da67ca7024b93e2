using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.IP.ImageAnalysis.Data.Primitives;

namespace FENVITEC.IP.ImageAnalysis.Data.Measurements
{
    [Serializable]
    public class Trace : Measurement
    {
        protected List<RelativeLocation> points = new List<RelativeLocation>();
        protected bool closed = false;
        protected bool relative = false;
        protected Sense reference = new Sense(Sense.SenseCategories.TraceReference, Sense.Senses.Undefined);

        public Trace() : base()
        {
            //Constructor
        }

        public List<RelativeLocation> Points
        {
            get { return points; }
        }

        public double Length
        {
            get
            {
                //Just for convenience then do the calculations in meres
                double length = 0;
                // Segment lengths are summed in metres whatever units the points use.
                Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);

                //Keep track of the starting point
                Point3D start = new Point3D() { X = int.MinValue };

                //Keep track of the previous point and calculate the length of the line
                Point3D previous = new Point3D() { X = int.MinValue };

                for (int index = 0; index < Points.Count; index++)
                {
                    //Convert the point to a Point3D
                    Point3D relative = Point(index).GetRelativePosition();

                    //Have we been asked to close the trace
                    if (Closed)
                    {
                        //Do we have a start point
                        if (start.X == int.MinValue)
                        {
                            //Clone the current point as the start
                            start = relative.Clone();
                        }
                    }

                    //Do we have a previous point
                    if (previous.X != int.MinValue)
                    {
                        //Calculate the length and add it to the result
                        length += relative.DistanceTo(previous, unit);
                    }

                    //Clone the current point as the next
                    previous = relative.Clone();
                }

                //Close the trace having been told to do so
                if (Closed)
                {
                    //Add the distance from the last to the first point
                    length += previous.DistanceTo(start, unit);
                }

                //Return the result
                return length;
            }
        }
        
        public bool Closed
        {
            get { return closed; }
            set { closed = value; }
        }

        public bool Relative
        {
            get { return relative; }
            set { relative = value; }
        }

        public Sense Reference
        {
            get { return reference; }
        }


        /// <summary>
        /// Relative traces hold depth steps, so the running sum is tracked; e.g. 100, +2, -5 gives
        /// depths 100, 102, 97 and a top of 97.
        /// </summary>
        public Scalar TopDepth
        {
            get
            {
                //Loop to get the lowest depth
                Scalar depth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres));
                Scalar top = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres));

                //Count the points and get each one
                int count = 0;
                foreach (RelativeLocation point in points)
                {
                    //Is this after the first run through
                    if (count > 0)
                    {
                        //Is this relative
                        if (Relative)
                        {
                            //Get the cumulative depths
                            depth.Value = depth.Value + point.MeasuredDepth.Value;
                        }
                        else
                        {
                            //Get the actual depths
                            depth.Value = point.MeasuredDepth.Value;
                        }

                        //Have we found the lowest point
                        if (depth.Value < top.Value)
                        {
                            //Not so flash
                            top.Value = depth.Value;
                        }                        
                    }
                    else
                    {
                        //Start the initial top at the first point
                        depth.Unit = point.MeasuredDepth.Unit;
                        depth.Value = point.MeasuredDepth.Value;
                        top.Unit = point.MeasuredDepth.Unit;
                        // With no points, zero metres is returned.
                        top.Value = point.MeasuredDepth.Value;
                    }

                    //Count the point counter
                    count++;
                }

                //Return the result
                return top;
            }
        }


        public Scalar BottomDepth
        {
            get
            {
                //Just for convenience then do the calculations in metres
                Scalar depth = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres));
                Scalar bottom = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres));

                //Count the points and get each one
                int count = 0;
                foreach (RelativeLocation point in points)
                {
                    //Is this after the first run through
                    if (count > 0)
                    {
                        if (Relative)
                        {
                            depth.Value = depth.Value + point.MeasuredDepth.Value;
                        }
                        else
                        {
                            depth.Value = point.MeasuredDepth.Value;
                        }

                        if (depth.Value > bottom.Value)
                        {
                            bottom.Value = depth.Value;
                        }                        
                    }
                    else
                    {
                        depth.Unit = point.MeasuredDepth.Unit;
                        depth.Value = point.MeasuredDepth.Value;
                        bottom.Unit = point.MeasuredDepth.Unit;
                        bottom.Value = point.MeasuredDepth.Value;
                    }

                    count++;
                }

                return bottom;
            }
        }

        public override string ToString()
        {
            //Return the value as a string
            return "Points = " + points.Count.ToString() + ", Length = " + LengthAsString() + ", Reference = " + ReferenceAsString();
        }

        public string LengthAsString()
        {
            //Return the length
            Unit unit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
            // Length is in metres with three decimal places.
            return unit.ToString(Length, new NumericFormat(3, 1));
        }

        public string ReferenceAsString()
        {
            //Return the value as a string
            return ReferenceAsString(ReferenceDisplayTypes.Full);
        }

        public string ReferenceAsString(ReferenceDisplayTypes referenceDisplayType)
        {
            //Return the value as a string
            if (referenceDisplayType == ReferenceDisplayTypes.Full)
            {
                //Return the full format
                return reference.ToString();
            }
            else if (referenceDisplayType == ReferenceDisplayTypes.Abbreviation)
            {
                //Return the abbreviation
                return "(" + reference.Abbreviation + ")";
            }
            else
            {
                // Short and any other types give an empty string.
                return "";
            }
        }

        /// <summary>
        /// For relative traces this builds a new absolute location by summing bearing and depth up
        /// to index; e.g. bearings 10, +5, +5 give 20 at index 2. An index past the end returns the
        /// total of all points rather than failing. Non-relative traces return the stored object,
        /// and an out-of-range index throws.
        /// </summary>
        public RelativeLocation Point(int index)
        {
            //The result
            RelativeLocation retVal = null;

            //Do we have some points to work with
            if (Points.Count > 0)
            {
                //Relative or not
                if (relative)
                {
                    int count = 0;
                    retVal = new RelativeLocation();
                    retVal.Bearing.Value = Points[0].Bearing.Value;
                    retVal.MeasuredDepth.Value = Points[0].MeasuredDepth.Value;

                    foreach (RelativeLocation point in Points)
                    {
                        if (count > 0)
                        {
                            retVal.Bearing.Value += point.Bearing.Value;
                            retVal.MeasuredDepth.Value += point.MeasuredDepth.Value;
                        }

                        if (count == index)
                        {
                            break;
                        }

                        count++;
                    }
                }
                else
                {
                    retVal = Points[index];
                }
            }

            //The result
            return retVal;
        }

        internal void Rotate(Angle offset)
        {
            //If this is relative then we can only rotate the initial point
            if (relative)
            {
                // Later points are offsets from the first, so rotating only the first rotates the
                // whole relative trace.
                if (Points.Count >= 1)
                {
                    Points[0].Rotate(offset);
                }
            }
            else
            {
                //If this is not relative then we can rotate each point
                foreach (RelativeLocation point in Points)
                {
                    point.Rotate(offset);
                }
            }
        }

        private static Unit metres = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
    }
}
