/*
 * Exposes the label settings held in a FaultHeader's LabelParametersExtra object as flat
 * properties, so callers can read and set name, font, color, type, position and background
 * transparency without reaching into the nested object. The class keeps no copy: getters read from
 * the header at call time and setters write straight into it, so anything else holding the same
 * header sees the changes. When the header has no label data, text settings read as an empty
 * string and numbers read as 0. Writes in that case are discarded rather than creating the label
 * data.
 */
using System;


namespace Callemex.Entities.Files
{
    /// <summary>
    /// Represents the parameters for the label.
    /// </summary>
    public class FaultLabelParameters
    {
        /// <summary>
        /// Set once in the constructor; every property goes through this field, and the class holds
        /// no label state of its own.
        /// </summary>
        internal readonly FaultHeader _header;

        /// <summary>
        /// Stores the given header without checks; whether LabelParametersExtra exists is tested on
        /// each access, not here, so label data attached later is picked up.
        /// </summary>
        public FaultLabelParameters(FaultHeader faultHeader)
        {
            _header = faultHeader;

        }

        public string LabelName
        {
            // Falls back to an empty string rather than null when the label data is missing, so
            // callers can use the result directly.
            get
            {
                if (_header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.LabelName;
                return String.Empty;
            }
            set
            {
                // A write with no header or no label data is silently dropped.
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.LabelName = value;
            }
        }


        public string FontName
        {
            // Uses the same empty-string fallback as LabelName.
            get
            {
                if (_header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.FontName;
                return String.Empty;
            }
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.FontName = value;
            }
        }


        public float FontSize
        {
            get
            {
                // This and the following numeric getters return 0 when there is no header or the
                // header has no label data.
                if (_header != null && _header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.FontSize;
                return 0;
            }
            // With no label data, setting FontSize to 12 has no effect, and a later read still
            // returns 0.
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.FontSize = value;
            }
        }


        /// <summary>
        /// The value is stored as a plain int with no range check here.
        /// </summary>
        public int FontStyle
        {
            get
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.FontStyle;
                return 0;
            }
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.FontStyle = value;
            }
        }


        /// <summary>
        /// The index is passed through unchanged with no bounds check, so a negative value is
        /// stored as given.
        /// </summary>
        public int ColorIndex
        {
            get
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.ColorIndex;
                return 0;
            }
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.ColorIndex = value;
            }
        }

        /// <summary>
        /// LabelType and LabelPosition follow the same pass-through pattern: no validation, and 0
        /// when the label data is absent.
        /// </summary>
        public int LabelType
        {
            get
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.LabelType;
                return 0;
            }
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.LabelType = value;
            }
        }

        public int LabelPosition
        {
            get
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.LabelPosition;
                return 0;
            }
            set
            {
                if (_header != null && _header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.LabelPosition = value;
            }
        }

        public int BGTransparency
        {
            get
            {
                // Like the other numeric settings, this one reads as 0 whenever the label data is
                // absent.
                if (_header.LabelParametersExtra != null)
                    return _header.LabelParametersExtra.BGTransparency;
                return 0;
            }
            // The value is stored without clamping, so 300 or -5 is written as given.
            set
            {
                if (_header.LabelParametersExtra != null)
                    _header.LabelParametersExtra.BGTransparency = value;
            }
        }

    }
}
