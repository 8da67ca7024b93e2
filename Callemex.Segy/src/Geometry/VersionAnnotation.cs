namespace Callemex.Segy.Geometry
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Callemex;
    using Callemex.Basics.Extensions;
    using Callemex.Geometry;
    using Callemex.Segy.Properties;

    /// <summary>
    /// This class stores geometry information.  This class is similar to the existing Geometry class
    /// but exposes different information.  CDP is not initialized, etc...
    /// </summary>
    [Serializable]
    public class VersionAnnotation : IEquatable<VersionAnnotation>
    {
        #region Private Variables
        /// <summary>
        /// Holds the trimmed label, or null when the label was set to null, empty or whitespace.
        /// </summary>
        private string _shotPointLabel;
        #endregion

        #region Constructors
        /// <summary>
        /// XY starts as NaN so that an annotation with no location fails IsValidShotpoint instead
        /// of looking like it sits at the origin.
        /// </summary>
        public VersionAnnotation()
        {
            this.XY = new Point2D(double.NaN, double.NaN);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Stored 0 based index into the MasterIndex2SegyFileNameTraceIndex dictionary.  Use this key into the dictionary and
        /// retrieve the file name and trace index out of the dictionary.  Save an entire file path string for this value.
        /// </summary>
        /// <remarks>Optional Attribute</remarks>
        [XmlElement("mi")]
        public int MasterIndex { get; set; }

        /// <summary>
        /// X,Y part of the ascii navigation file.
        /// </summary>
        /// <remarks>Required Attribute</remarks>
        [XmlElement(ElementName="xy")]
        public Point2D XY { get; set; }

        /// <summary>
        /// Label as laid out in the GUI chart
        /// </summary>
        /// <value>The label.</value>
        /// <remarks>Optional Attribute</remarks>
        [XmlElement(ElementName = "cdp")]
        public int CDPLabel { get; set; }

        // Optional Header Fields
        /// <summary>
        /// SegY TraceHeader based Shotpoint value.  This is the original value if it exists.
        /// </summary>
        /// <remarks>Optional Attribute</remarks>
        [XmlElement(ElementName = "sp")]
        public string ShotpointLabel
        {
            get
            {
                return _shotPointLabel;
            }
            set
            {
                // Null, empty or whitespace input clears the label rather than throwing, so a gap
                // in the shotpoints is stored as null.
                if (string.IsNullOrWhiteSpace(value))
                {
                    _shotPointLabel = null;
                    return;
                }

                // The parsed number is thrown away; the parse only checks that the text is
                // numeric. For example " 101.5 " is stored as "101.5" and "A12" throws.
                try
                {
                    Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    _shotPointLabel = value.Trim();
                }
                catch (FormatException e)
                {
                    // The FormatException is wrapped as an ArgumentException so callers of the
                    // setter see an argument error. An overflowing value raises OverflowException,
                    // which is not caught here.
                    throw new ArgumentException(Callemex.Properties.Resources.ShotpointsMustBeNumbers, e);
                }
            }
        }

        /// <summary>
        /// SegY TraceHeader based TraceNumber value.  This is the original value if it exists.
        /// </summary>
        /// <remarks>Optional Attribute</remarks>
        [XmlElement(ElementName = "tr")]
        public int TraceLabel { get; set; }

        /// <summary>
        /// User override or supplied label
        /// </summary>
        /// <value>The label.</value>
        /// <remarks>Optional Attribute</remarks>
        [XmlElement(ElementName = "ud")]
        public string UserDefinedLabel { get; set; }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(VersionAnnotation other)
        {
            // Labels are compared ordinally on their text, so "10" and "10.0" are not equal even
            // though they hold the same number.
            if (other == null)
            {
                return false;
            }

            return string.CompareOrdinal(this.ShotpointLabel, other.ShotpointLabel) == 0
                   && this.MasterIndex == other.MasterIndex
                   && this.CDPLabel == other.CDPLabel
                   && this.XY == other.XY
                   && this.TraceLabel == other.TraceLabel
                   && this.UserDefinedLabel == other.UserDefinedLabel;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Validates the master index2 geometry point.
        /// </summary>
        /// <param name="masterIndex2VersionAnnotation">The master index2 geometry point.</param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        internal static void ValidateMasterIndexAndShotpointXY(System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            // A null collection passes without any checks, while an empty one fails in
            // VerifyMasterIndex.
            if (masterIndex2VersionAnnotation.IsNull())
            {
                return;
            }

            // The master index check runs first, so an empty collection is rejected before First()
            // or Last() is called on it in ValidateShotpoints.
            VerifyMasterIndex(masterIndex2VersionAnnotation);

            ValidateShotpoints(masterIndex2VersionAnnotation);
        }

        internal static void ValidatFirstOrLastShotpointIsNotNull(System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            // A line may have gaps inside it, but not at either end. First() and Last() throw on
            // an empty collection.
            if (masterIndex2VersionAnnotation.First().ShotpointLabel == null ||
                masterIndex2VersionAnnotation.Last().ShotpointLabel == null)
            {
                throw new ArgumentException(Resources.VersionMasterIndexStartOrEndWithGap);
            }
        }

        /// <summary>
        /// Finds the direction from the data, then requires every located shotpoint to keep to that
        /// direction.
        /// </summary>
        public static void ValidateShotpoints(System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            ValidatFirstOrLastShotpointIsNotNull(masterIndex2VersionAnnotation);

            // Shotpoints must be in ascending or descending order
            if (ValidateShotPointsAreIncreasingOrDecreasing(CheckShotpointOrder(masterIndex2VersionAnnotation), masterIndex2VersionAnnotation) == false)
            {
                throw new InvalidDataException(Callemex.Properties.Resources.ShotpointsContinuallyIncreaseOrDecrease);
            }
        }

        /// <summary>Check the the shotpoints are increasing or decreasing</summary>
        /// <param name="masterIndex2VersionAnnotation"></param>
        /// <returns></returns>
        internal static bool CheckShotpointOrder(System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            // With zero or one item there is no order to check, so the line counts as increasing.
            if (masterIndex2VersionAnnotation.Count <= 1)
            {
                return true;
            }

            // Entries with a null label are gaps and are skipped.
            var firstValidShotpoint = masterIndex2VersionAnnotation.FirstOrDefault(i => i.ShotpointLabel.IsNotNull());
            if (firstValidShotpoint == null)
            {
                return true;
            }

            var shotpoint1 = firstValidShotpoint.GetShotpointNumber();

            // Looks for the first label that falls more than 0.001 below the first valid one.
            // Smaller differences are treated as equal.
            var firstInvalidShotpoint =
                masterIndex2VersionAnnotation.FirstOrDefault(
                    i => i.ShotpointLabel.IsNotNull()
                         && (firstValidShotpoint.GetShotpointNumber() - i.GetShotpointNumber()) > 0.001F);
            if (firstInvalidShotpoint == null)
            {
                return true;
            }

            var shotpoint2 = firstInvalidShotpoint.GetShotpointNumber();

            // A label was found below the first one, so the line is decreasing. For example,
            // starting at 100, a later 99 returns false.
            if (shotpoint1 > shotpoint2)
            {
                return false;
            }

            return true;
        }

        internal static bool ValidateShotPointsAreIncreasingOrDecreasing(bool increasing, System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            double? previousValidShotpoint;

            previousValidShotpoint = null;

            foreach (var item in masterIndex2VersionAnnotation)
            {
                // IsValidShotpoint throws InvalidDataException for a labelled point whose XY is
                // NaN, so an unlocated shotpoint aborts the whole check.
                if (item.IsValidShotpoint() == false)
                {
                    continue;
                }

                if (previousValidShotpoint.HasValue == false)
                {
                    // Labels are parsed as single precision here, but as double in
                    // CheckShotpointOrder.
                    previousValidShotpoint = Convert.ToSingle(item.ShotpointLabel, CultureInfo.InvariantCulture);
                    continue;
                }

                var currentValidShotpoint = Convert.ToSingle(item.ShotpointLabel, CultureInfo.InvariantCulture);
                // Equal neighbours pass in both directions; only a step the wrong way fails.
                if (increasing && previousValidShotpoint > currentValidShotpoint ||
                    !increasing && previousValidShotpoint < currentValidShotpoint)
                {
                    return false;
                }

                previousValidShotpoint = currentValidShotpoint;

            }

            return true;
        }

        /// <summary>
        /// Gets the shotpoint number.
        /// </summary>
        /// <returns>Returns the number</returns>
        internal double GetShotpointNumber()
        {
            // Throws if the label is null or not numeric; callers check for null first.
            return Convert.ToDouble(this.ShotpointLabel, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Determines whether the ShotpointLabel is valid.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if shotpoint is valid; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="InvalidDataException"><c>InvalidDataException</c>.</exception>
        internal bool IsValidShotpoint()
        {
            if (string.IsNullOrWhiteSpace(this.ShotpointLabel))
            {
                return false;
            }

            // Math.Abs(...) >= 0 is false only for NaN, so in practice this tests that X and Y are
            // both set.
            if (Math.Abs(this.GetShotpointNumber()) >= 0 && this.XY.X.IsNotNaN() && this.XY.Y.IsNotNaN())
            {
                return true;
            }

            throw new InvalidDataException(Callemex.Properties.Resources.ShotpointDoesNotHaveValidXY);
        }


        /// <summary>
        /// Verify the Master Index is valid.
        /// </summary>
        /// <param name="masterIndex2VersionAnnotation">The master index2 geometry point.</param>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        internal static void VerifyMasterIndex(System.Collections.ObjectModel.ReadOnlyCollection<VersionAnnotation> masterIndex2VersionAnnotation)
        {
            // An empty collection is an error here, unlike a null one, which the caller lets
            // through.
            if (masterIndex2VersionAnnotation.Count < 1)
            {
                throw new ArgumentException(Resources.VersionMasterIndexIsEmpty);
            }

            for (int i = 0; i < masterIndex2VersionAnnotation.Count; i++)
            {
                VersionAnnotation currentMasterIndex = masterIndex2VersionAnnotation[i];

                if (i > 0)
                {
                    VersionAnnotation previousMasterIndex = masterIndex2VersionAnnotation[i - 1];

                    // Each MasterIndex must be exactly one more than the one before it, for
                    // example 5, 6, 7. Gaps, repeats or a reversed order are all rejected.
                    var diff = currentMasterIndex.MasterIndex - previousMasterIndex.MasterIndex;
                    if (diff != 1)
                    {
                        throw new ArgumentException(Resources.VersionMasterIndexIsNotSequential);
                    }
                }
            }
        }
        #endregion
    }
}
