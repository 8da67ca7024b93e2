using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Models all data from the Generate Time Curve form
    /// </summary>
    [Serializable]
    public class GenerateTimeCurveParameters : IFormSettings
    {
        private string _name;

        private string _user;

        private DateTime _dateLastUpdated;

        /// <summary>
        /// Both output set names start as empty strings, so a new instance does not hold null for
        /// them.
        /// </summary>
        private string _owtOutputCurveSet = string.Empty;

        private string _twtOutputCurveSet = string.Empty;

        /// <summary>
        /// Public parameterless constructor, so serializers can create the instance and fill in
        /// fields afterwards.
        /// </summary>
        public GenerateTimeCurveParameters()
        {
        }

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

        #region Input Sonic or Velocity

        /// <summary>
        /// The number (in IP) of the curve to use as Sonic or Velocity input. If null, indicates no selection was made.
        /// </summary>
        public int? InputSonicOrVelocityCurveNo;

        /// <summary>
        /// The type of the input curve 
        /// </summary>
        public InputCurveType InputSonicOrVelocityCurveType;

        /// <summary>
        /// The Time Units of the input curve, according to the enum defined in the Static Class "StaticCurveRangeSettings"
        /// </summary>
        public string InputSonicOrVelocityCurveUnits;

        #endregion

        #region TVD Depth

        /// <summary>
        /// The number (in IP) of the curve to use as Underlying TVD Depth. If null, indicates no selection was made.
        /// </summary>
        public int? TvdDepthCurveNo;

        #endregion

        #region Output & Computed Curves

        /// <summary>
        /// The units to be used for ALL output Time Curves (either in OWT or TWT)
        /// </summary>
        public string OutputTimeUnits;

        #region Output Curves

        /// <summary>
        /// Name to use for the one-way time curve in the output curve set
        /// </summary>
        public string OutputOneWayTimeCurveName;

        /// <summary>
        /// Name to use for the two-way time curve in the output curve set
        /// </summary>
        public string OutputTwoWayTimeCurveName;

        /// <summary>
        /// Name to use for the output curve set. If null, indicates no input was provided from the user
        /// </summary>
        /// <remarks>
        /// This name will be used in building both TWT and OWT output curve sets
        /// </remarks>
        public string OwtOutputCurveSet
        {
            get
            {
                return _owtOutputCurveSet;
            }
            set
            {
                _owtOutputCurveSet = value;
            }
        }

        /// <summary>
        /// Name to use for the output curve set. If null, indicates no input was provided from the user
        /// </summary>
        /// <remarks>
        /// This name will be used in building both TWT and OWT output curve sets
        /// </remarks>
        public string TwtOutputCurveSet
        {
            get
            {
                return _twtOutputCurveSet;
            }
            set
            {
                _twtOutputCurveSet = value;
            }
        }
        #endregion

        #region Calibration with Replacement Velocity

        /// <summary>
        /// Flag to track whether the user wants the generated time curve to be calibrated to the provided replacement velocity.
        /// </summary>
        /// <remarks>
        /// There is a GUI element that drives this on the form.
        /// </remarks>
        public bool ShouldCalibrateWithReplacementVelocity;

        /// <summary>
        /// The Replacement Velocity value at the Replacement Velocity Depth Reference. If null, indicates no selection was made.
        /// </summary>
        public double? ReplacementVelocityValue;

        /// <summary>
        /// The units in which the Replacemnet Velocity was measured, according to the enum defined in the Static Class "StaticCurveRangeSettings"
        /// </summary>
        public string ReplacementVelocityUnits;

        /// <summary>
        /// Depth at which the Replacement Velocity was recorded.
        /// </summary>
        /// <remarks>
        /// It should only be necessary to provide the depth reference value if ReplacementVelocityDepthReferenceCurveNo is null
        /// </remarks>
        public double? ReplacementVelocityDepthReferenceValue;

        /// <summary>
        /// The units in which the Replacemnet Velocity Depth Reference Value was measured, according to the enum defined in the Static Class "StaticCurveRangeSettings"
        /// </summary>
        public string ReplacementVelocityDepthReferenceValueUnits;

        /// <summary>
        /// The number (in IP) of the depth curve reference with which to resolve the Replacment Velocity Depth Reference. If null, indicates no selection was made.
        /// </summary>
        /// <remarks>
        /// This value can be null, indicating ReplacementVelocityDepthReferenceValue should be used to identify ReplacementVelocityDepthReferenceValue,
        /// or a value of ReplacementVelocityDepthReferenceValue can be provided.
        /// </remarks>
        public int? ReplacementVelocityDepthReferenceCurveNo;

        /// <summary>
        /// The Depth Curve Type of the Depth Curve Identified by ReplacementVelocityDepthReferenceCurveNo.
        /// </summary>
        public DepthCurveType ReplacementVelocityDepthReferenceCurveType;

        #endregion

        #region Calibration with Checkshot

        /// <summary>
        /// List of Checkshot pairs.
        /// </summary>
        public List<UnitlessDepthTimePair> CheckshotPairs;

        /// <summary>
        /// Flag for whether the checkshot pairs are already in TWT
        /// </summary>
        public bool IsCheckshotInTwoWayTime;

        /// <summary>
        /// Units in which the checkshot give time
        /// </summary>
        public string CheckshotTimeUnits;

        /// <summary>
        /// Units in which the checkshot gives depth
        /// </summary>
        public string CheckshotDepthUnits
        {
            get;
            set;
        }

        /// <summary>
        /// Identifier of curve (by curve number in IP) to use as depth reference for the checkshot, if available, or null to indicate
        /// that we should use the logged depth entries from the checkshot
        /// </summary>
        public int? CheckshotDepthReferenceCurveNo
        {
            get;
            set;
        }

        /// <summary>
        /// Curve Type corresponding to CheckshotDepthReferenceCurveNo
        /// </summary>
        public DepthCurveType CheckshotDepthReferenceCurveType;

        #endregion

        #endregion

        /// <summary>
        /// Return a deep clone of the GenerateTimeCurveParameters object.
        /// </summary>
        public GenerateTimeCurveParameters DeepClone()
        {
            // The clone is made by a binary round trip, so every field type reachable from here
            // must be marked Serializable.
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize( stream, this );
            stream.Seek( 0, SeekOrigin.Begin );
            // Edits to the clone, including to CheckshotPairs, do not reach the source object.
            return (GenerateTimeCurveParameters)formatter.Deserialize( stream );
        }
    }
}
