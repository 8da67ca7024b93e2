/*
 * Queued event carrying how a flag curve should be drawn: the curve name, whether it is binary,
 * whether nulls count within ranges, and a list of value, title and color entries. Every payload
 * property is a plain read-write pass-through to its backing field.
 */
using System.Collections.Generic;
using System.Drawing;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class FlagCurveDrawingEvent : QueuedEvent<FlagDrawingEventArgs> { }

    /// <summary>
    /// One drawing entry that maps an integer flag value to a title and a color.
    /// </summary>
    public class FlagDrawingDetail
    {
        public int Value { get; set; }
        public string Title { get; set; }
        public Color Color { get; set; }
    }

    public class FlagDrawingEventArgs
    {
        private bool _isBinary;
        private string _curveName;
        private List<FlagDrawingDetail> _flagDrawingDetails;
        private bool _includeNullsInRanges;

        /// <summary>
        /// IsBinary indicates whether the curve is a standard flag curve or a binary curve
        /// </summary>
        public bool IsBinary
        {
            get
            {
                return _isBinary;
            }
            set
            {
                _isBinary = value;
            }
        }

        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }

        public List<FlagDrawingDetail> FlagDrawingDetails
        {
            get { return _flagDrawingDetails; }
            set { _flagDrawingDetails = value; }
        }

        public bool IncludeNullsInRanges
        {
            get { return _includeNullsInRanges; }
            set { _includeNullsInRanges = value; }
        }
        /// <summary>
        /// Both booleans start true; the detail list stays null until a caller assigns one.
        /// </summary>
        public FlagDrawingEventArgs()
        {
            _isBinary = true;
            _includeNullsInRanges = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the true defaults apply before the name is
        /// set.
        /// </summary>
        public FlagDrawingEventArgs(string curveName)
            : this()
        {
            _curveName = curveName;
        }
    }
}
