/*
 * Holds everything the Synthetic Seismogram form saves: name, user and date for IFormSettings, the
 * input time curve, the scenario list, Backus averaging, the incidence angle range and step, the
 * output stacks, and the wavelet and plot settings. Both constructors start with an empty scenario
 * list, but only the bool constructor given true builds the four empty output stacks. In every
 * other case OutputStacks, WaveletParameters and PlotParameters stay null until assigned.
 * DeepClone copies the whole object graph through binary serialization, which requires every type
 * it reaches to be marked Serializable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Models all data from the Synthetic Seismogram Form
    /// </summary>
    [Serializable]
    public class SyntheticSeismogramParameters : IFormSettings
    {
        /// <summary>
        /// Backing fields for the IFormSettings properties; DeepClone's BinaryFormatter copies
        /// these fields directly.
        /// </summary>
        private string _name;

        private string _user;

        private DateTime _dateLastUpdated;

        #region IFormSettings

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public DateTime DateLastUpdated
        {
            get
            {
                return _dateLastUpdated;
            }
            set
            {
                _dateLastUpdated = value;
            }
        }
        #endregion

        #region Time-Domain Input
        /// <summary> 
        /// Curve number (in IP) of the time curve input
        /// </summary>
        public int TimeCurveNumber
        {
            get;
            set;
        }

        public bool IsSonicTwoWayTime
        {
            get;
            set;
        }

        public string TimeCurveUnits
        {
            get;
            set;
        }
        #endregion

        #region Scenario Parameters
        /// <summary>
        /// The setter replaces the whole list; both constructors assign an empty one, so it is only
        /// null if a caller sets it to null.
        /// </summary>
        public List<SyntheticSeismogramScenarioParameters> ScenarioParameters
        {
            get;
            set;
        }
        #endregion

        #region Backus Averaging

        /// <summary>
        /// Flag to track whether the user wants smooth each calculated curves using the Backus alorithm
        /// </summary>
        public bool IsUsingBackusAveraging
        {
            get;
            set;
        }

        /// <summary>
        /// Backus averaging smoothing frequency
        /// </summary>
        public int BackusMaximumFrequencyInHz
        {
            get;
            set;
        }

        #endregion

        #region Incidence Angles

        public double MinIncidenceInDegrees
        {
            get;
            set;
        }

        public double MaxIncidenceInDegrees
        {
            get;
            set;
        }

        public double IncidenceStepInDegrees
        {
            get;
            set;
        }

        /// <summary>
        /// Null unless the constructor was given true or a caller assigns a list; InitStacks fills
        /// it with four inactive entries.
        /// </summary>
        public List<OutputIncidenceStack> OutputStacks
        {
            get;
            set;
        }

        #endregion

        #region Wavelet Parameters

        /// <summary>
        /// No constructor creates this object, so it is null until assigned.
        /// </summary>
        public WaveletParameters WaveletParameters
        {
            get;
            set;
        }

        #endregion

        #region Plot Parameters

        /// <summary>
        /// No constructor creates this object either, so it is null until assigned.
        /// </summary>
        public PlotParameters PlotParameters
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Leaves OutputStacks null; callers that need the four default stacks must pass true to
        /// the other constructor.
        /// </summary>
        public SyntheticSeismogramParameters()
        {
            ScenarioParameters = new List<SyntheticSeismogramScenarioParameters>();
        }

        public SyntheticSeismogramParameters( bool withStacks )
        {
            ScenarioParameters = new List<SyntheticSeismogramScenarioParameters>();
            if ( withStacks )
            {
                InitStacks();
            }
        }

        /// <summary>
        /// Builds the stacks in order 0 to 3, each tied to its own StackNName and StackNRange
        /// element, so a validation error on a stack points at that stack's own form fields. The
        /// list is assigned only after all four entries have been added.
        /// </summary>
        private void InitStacks()
        {
            var list = new List<OutputIncidenceStack>();
            list.Add( GetNewOutputStack( SyntheticSeismogramErrorElement.Stack0Name, SyntheticSeismogramErrorElement.Stack0Range ) );
            list.Add( GetNewOutputStack( SyntheticSeismogramErrorElement.Stack1Name, SyntheticSeismogramErrorElement.Stack1Range ) );
            list.Add( GetNewOutputStack( SyntheticSeismogramErrorElement.Stack2Name, SyntheticSeismogramErrorElement.Stack2Range ) );
            list.Add( GetNewOutputStack( SyntheticSeismogramErrorElement.Stack3Name, SyntheticSeismogramErrorElement.Stack3Range ) );
            OutputStacks = list;
        }
        /// <summary>
        /// Every new stack starts inactive, with empty stack and curve names and a 0 to 0 degree
        /// range.
        /// </summary>
        private OutputIncidenceStack GetNewOutputStack( SyntheticSeismogramErrorElement nameElement, SyntheticSeismogramErrorElement rangeElement )
        {
            return new OutputIncidenceStack( false, string.Empty, string.Empty, 0, 0, nameElement, rangeElement );
        }

        /// <summary>
        /// Save/Copy Functionality. Return a deep clone of the SyntheticSeismogramParameters object.
        /// </summary>
        public SyntheticSeismogramParameters DeepClone()
        {
            // The Seek back to the start is required; without it, Deserialize would begin reading
            // at the end of the stream and fail.
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize( stream, this );
            stream.Seek( 0, SeekOrigin.Begin );
            // The clone shares no objects with the original, so changes to its lists, stacks or
            // nested parameters leave the source untouched.
            return (SyntheticSeismogramParameters)formatter.Deserialize( stream );
        }
    }
}
