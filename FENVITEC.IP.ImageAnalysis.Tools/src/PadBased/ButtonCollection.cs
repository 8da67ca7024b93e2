/*
 * Base for a pad's group of buttons. It holds the back-link to the owning pad and passes each
 * fixup, validity check and drawing set-up on to every button, while subclasses decide how the
 * buttons are built, named and indexed. Fixup(DefinedPad) has to run first, because buttons and
 * labels walk up through Pad.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Represents a collection of image tool buttons.
    /// </summary>
    [XmlInclude(typeof(ButtonRow))]
    [Serializable]
    public abstract class ButtonCollection : ToolBase
    {
        #region Public Properties
        [XmlIgnore]
        public abstract ReadOnlyCollection<Button> Buttons { get; }
        [XmlIgnore]
        public abstract double MinimumSampleValue { get; }
        [XmlIgnore]
        public abstract double MaximumSampleValue { get; }

        public DefinedPad Pad
        {
            get { return _pad; }
        }
        #endregion

        #region Constructor
        protected ButtonCollection()
        {
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// The pad link is set before the buttons are touched, since enumerating Buttons may build
        /// them and building can reach the pad. Each button then gets its link back to this
        /// collection.
        /// </summary>
        internal virtual void Fixup(DefinedPad pad)
        {
            _pad = pad;

            // Pass down the fixup request - we need to ensure
            // buttons are created early so they can be manipulated
            // by users
            foreach (Button b in Buttons)
                b.Fixup(this);
        }

        /// <summary>
        /// Shorthand for the four-argument overload with no curve set and no helper.
        /// </summary>
        internal virtual void Fixup(IWell well, bool initialFixup)
        {
            Fixup(well, initialFixup, null, null);
        }

        internal virtual void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            foreach (Button b in Buttons)
                b.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        /// <summary>
        /// Every button is checked, so error collects messages from all of them. Results are folded
        /// with MinValidity starting from VALID, and an empty collection stays VALID.
        /// </summary>
        public virtual ToolValidity Check(IWell well, ref string error)
        {
            ToolValidity EnabledWorstResult = ToolValidity.VALID;
            foreach (Button b in Buttons)
                EnabledWorstResult = MinValidity(b.Check(well, ref error), EnabledWorstResult);
            return EnabledWorstResult;
        }

        internal virtual void InitialiseDrawing()
        {
            foreach (Button b in Buttons)
            {
                b.InitialiseDrawing();
            }
        }
        #endregion

        #region Protected Fields
        internal DefinedPad _pad;
        #endregion

        #region Abstract Methods
        internal abstract void CreateButtons(bool clearPad);

        internal abstract ReadOnlyCollection<string> GetSourceCurveNames();

        internal abstract int IndexOfButton(Button button);

        public abstract void ResetButtonSources();
        #endregion
    }
}
