using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// This class is the base class for Pads.
    /// <para>A PadBasedTool is made up of one or more Arms,
    /// each Arm contains one ore more Pads and each pad consists of
    /// one or more ButtonCollections. Each ButtonCollection collects
    /// the results for one or more Buttons belonging to the same ButtonRow.</para>
    /// <para>To add a collection of Buttons to a tool you must instantiate the ButtonRow on
    /// a Pad (See <see cref="DefinedPad"/> or <see cref="ReferencedPad"/>.). Instantiating the
    /// ButtonRow will cause the ButtonCollection (a View on the row) and the Buttons to be created.</para>
    /// <para>The DataSet property of the ButtonCollection is then set to the name of a curve
    /// found on the Well which the tool is added to.</para>
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(DefinedPad))]
    [XmlInclude(typeof(ReferencedPad))]
    public abstract class Pad : ToolBase
    {
        #region Member Variables
        /// <summary>
        /// Each new pad gets a fresh GUID string. Deserialising or Clone overwrites it.
        /// </summary>
        private string _idStr = Guid.NewGuid().ToString();
        private string _name = "";
        /// <summary>
        /// Not serialised through a property. It is set by Fixup(Arm) or by Clone, and stays null
        /// until then.
        /// </summary>
        protected internal Arm _arm;
        private PadTypes _padType;
        private float _verticalOffsetInches;
        private float _horizontalOffsetInches;
        private bool _ignore;
        #endregion

        #region Public Declarations
        public enum PadTypes { Undefined, Arm, Flapper };
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructs a new instance of Pad.
        /// </summary>
        protected Pad()
        {
        }
        #endregion

        #region Properties
        /// <summary> 
        /// Retrieves the Arm associated with this instance of a Pad.
        /// </summary>
        public Arm Arm { get { return _arm; } }

        /// <summary>
        /// Retrieves the Button count in this pad.
        /// </summary>
        [XmlIgnore()]
        public abstract int ButtonCount { get; }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [XmlAttribute()]
        public string ID
        {
            get { return _idStr; }
            set { _idStr = value; }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [XmlAttribute()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the type of the pad i.e. Flap or Pad
        /// </summary>
        [XmlAttribute("Type")]
        public PadTypes PadType
        {
            get { return _padType; }
            set { _padType = value; }
        }

        /// <summary>
        /// Gets or sets the vertical offset specific to this pad. The offset is related to
        /// the vertical offset of the arm which in turn is related to the vertical offset of
        /// the 'Stage'. The vertical offset is the distance in inches that the pad sits above/below the
        /// tool centre line from the reference.<para/>
        /// 
        /// <para>Positive offsets are more uphole and negative offsets are more downhole.
        /// To get the true offset of the pad all three offsets (Stage/Arm/Pad) must be added together.</para>
        /// </summary>
        [XmlAttribute()]
        public float VerticalOffset
        {
            get { return _verticalOffsetInches; }
            set { _verticalOffsetInches = value; }
        }


        /// <summary>
        /// Gets or sets the horizontal offset specific to this pad.
        /// The pad is an array of button elements arranged side
        /// by side in adjacent button rows.<para/>
        /// 
        /// The offset is in jnches and is the distance from the reference side of the pad to the tool centre.
        /// The resulting value may be negative though.
        /// </summary>
        [XmlAttribute()]
        public float HorizontalOffset
        {
            get { return _horizontalOffsetInches; }
            set { _horizontalOffsetInches = value; }
        }

        /// <summary>
        /// Gets or sets whether the tool should ignore this pad.
        /// </summary>
        [XmlAttribute()]
        public bool Ignore
        {
            get { return _ignore; }
            set { _ignore = value; }
        }

        /// <summary>
        /// Retrieves the maximum sample value
        /// </summary>
        [XmlIgnore()]
        public abstract double MaximumSampleValue { get; }

        /// <summary>
        /// Retrieves the minimum sample value
        /// </summary>
        [XmlIgnore()]
        public abstract double MinimumSampleValue { get; }

        /// <summary>
        /// Gets or sets the pad type string.
        /// </summary>
        [XmlIgnore()]
        public string PadTypeString
        {
            get
            {
                // Arm and any unknown value both show as "Pad". Undefined shows as "Undefined".
                switch (_padType)
                {
                    case PadTypes.Undefined: return "Undefined";
                    case PadTypes.Flapper: return "Flap";
                    case PadTypes.Arm:
                    default: return "Pad";
                }
            }

            // Only "arm" and "flapper" are matched, ignoring case. Any other text, including
            // "Flap" and "Pad" as returned by the getter, leaves the type unchanged. A null value
            // throws.
            set
            {
                if (value.ToLower() == PadTypes.Arm.ToString().ToLower())
                {
                    _padType = PadTypes.Arm;
                }
                else if (value.ToLower() == PadTypes.Flapper.ToString().ToLower())
                {
                    _padType = PadTypes.Flapper;
                }
            }
        }

        /// <summary>
        /// Collects every problem found: messages are appended to error rather than replacing it,
        /// and any failure makes the result Invalid.
        /// </summary>
        public virtual ToolValidity Check(IWell well, ref string error)
        {
            ToolValidity isValid = ToolValidity.Valid;

            if (!(this is DefinedPad))
            {
                error = error + "Pad has not been de-referenced.\r\n";
                isValid = ToolValidity.Invalid;
            }
            if (this.PadType == Pad.PadTypes.Undefined)
            {
                error = error + "Pad Type is undefined.\r\n";
                isValid = ToolValidity.Invalid;
            }

            return isValid;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Fixup called by C3v1ToolReader through PadReader
        /// </summary>
        internal abstract void Fixup(IWell well, bool initialFixup);

        /// <summary>
        /// Fixup called by FromWell
        /// </summary>
        internal abstract void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper);

        /// <summary>
        /// Retrieves all the source curves for this pad.
        /// </summary>
        public abstract List<ICurve> GetAllCurves();

        /// <summary>
        /// Retrieves the reference curve (if any) for this pad.
        /// </summary>
        public abstract ICurve GetReferenceCurve();

        /// <summary>
        /// Retrieves a list of source curve names associated with this pad.
        /// </summary>
        public abstract ReadOnlyCollection<string> GetSourceCurveNames();

        /// <summary>
        /// Resets the button source curves to the defaults.
        /// </summary>
        public abstract void ResetButtonSources();
        #endregion

        #region Internal Methods
        /// <summary>
        /// Executed during tool file conversion or FromWell.
        /// This is the only required interface to inital the Pad, so it must satisfy
        /// all requirements such as Fixup, ResourceManager setup, DrawWithOutline setup.
        /// </summary>
        internal abstract void InitialiseDrawing();
        #endregion

        #region Internal Virtual Methods
        internal virtual void Fixup(Arm arm)
        {
            this._arm = arm;
        }
        #endregion

        #region Internal Abstract Methods
        /// <summary>
        /// Work out the minimum and maximum offsets of all the buttons within the pad.
        /// </summary>
        internal abstract void GetMinAndMaxOffsetsInches(ref double padMinOffset, ref double padMaxOffset);
        #endregion

        #region Clone
        /// <summary>
        /// Retrieves a deep copy of this pad.
        /// </summary>
        public T Clone<T>() where T : Pad, new()
        {
            // Only the base fields are copied and the arm is shared, not copied. Derived-class
            // data such as buttons is left at the defaults set by the new() constructor.
            T pad = new T();

            pad._arm = this.Arm;
            pad.ID = this.ID;
            pad.Name = this.Name;
            pad.PadType = this.PadType;
            pad.VerticalOffset = this.VerticalOffset;
            pad.HorizontalOffset = this.HorizontalOffset;
            // Copying the type string after PadType makes no change for Arm or Flapper, because
            // the setter ignores the getter's "Pad" and "Flap" text.
            pad.PadTypeString = this.PadTypeString;
            pad.Ignore = this.Ignore;

            return pad;
        }
        #endregion

        #region Static methods
        internal static string GetXmlComments()
        {
            string comment;

            comment = "DefinedPad/Type can be Arm or Flapper. Default is Arm.";
            comment += "\r\n    DefinedPad/VerticalOffset and DefinedPad/HorizontalOffset are in inches.";
            comment += "\r\n    ButtonRow/ButtonWidth is in inches.";
            comment += "\r\n    ButtonRow/HorizontalOffset and ButtonRow/HorizontalStep are in inches.";
            comment += "\r\n    ButtonRow/VerticalOffset and ButtonRow/VerticalStep are in inches.";

            return comment;
        }

        /// <summary>
        /// Compares two pads according to their horizontal offsets so that the resulting
        /// sort of a list of pads is in order from left to right.
        /// </summary>
        public static int SortByHorizontalOffset(Pad pad1, Pad pad2)
        {
            // Ascending by horizontal offset, so a sorted list runs from left to right.
            return CompareDoubles(pad1.HorizontalOffset, pad2.HorizontalOffset);
        }
        #endregion
    }
}
