/*
 * Holds one output angle stack's settings from the synthetic seismogram form: whether it is
 * active, its stack and curve names, its incidence angle range in degrees, and the two form
 * elements that its name and range validation errors are reported against. Every property has a
 * public getter and setter, so any of them can be changed after construction.
 */
using System;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Models the set of parameters for an individual output output incidence angle stack, as provided in the synthetic seismogram form
    /// </summary>
    [Serializable]
    public class OutputIncidenceStack
    {
        /// <summary>
        /// Private, so outside code cannot create a stack without choosing its two error elements.
        /// </summary>
        private OutputIncidenceStack()
        {
        }

        /// <summary>
        /// SyntheticSeismogramParameters calls this with false, empty names, a 0 to 0 range and the
        /// matching StackNName and StackNRange elements. Both angles are stored as given, with no
        /// check that the minimum is below the maximum.
        /// </summary>
        public OutputIncidenceStack( bool isActive, string stackName, string curveName, double minAngleDegrees, double maxAngleDegrees,
            SyntheticSeismogramErrorElement nameElement, SyntheticSeismogramErrorElement rangeElement )
        {
            IsActive = isActive;
            StackName = stackName;
            CurveName = curveName;
            MinIncidentAngleInDegrees = minAngleDegrees;
            MaxIncidentAngleInDegrees = maxAngleDegrees;
            NameErrorElement = nameElement;
            RangeErrorElement = rangeElement;
        }
        public bool IsActive
        {
            get;
            set;
        }

        public string StackName
        {
            get;
            set;
        }

        public string CurveName
        {
            get;
            set;
        }

        public double MinIncidentAngleInDegrees
        {
            get;
            set;
        }

        public double MaxIncidentAngleInDegrees
        {
            get;
            set;
        }

        public SyntheticSeismogramErrorElement NameErrorElement
        {
            get;
            set;
        }

        public SyntheticSeismogramErrorElement RangeErrorElement
        {
            get;
            set;
        }
    }
}
