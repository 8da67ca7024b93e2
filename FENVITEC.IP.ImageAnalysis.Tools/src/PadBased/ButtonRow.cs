/*
 * Generates a row of evenly spaced buttons from a few parameters: count, width, start and step for
 * the source index, and horizontal and vertical position with their steps. The list is built
 * lazily on the first read of Buttons, and every parameter setter empties it. The next read
 * therefore rebuilds it with the new values and clears the pad's buttons too. All generated
 * buttons share the row's single CurveDefinition instance until another source is assigned. Fixup
 * with a pad must come before labels or checks, because fresh buttons carry no link to the row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// Represents a row of image tool buttons, where each button is one pixel.  All buttons are the same
    /// height, different only in horizontal position, angle and source.
    /// </summary>
    [Serializable]
    public class ButtonRow : ButtonCollection
    {
        #region Fields
        internal List<Button> _buttons = new List<Button>();
        internal CurveDefinition _source = new CurveDefinition();
        private int _count;
        private float _buttonWidth = 0.1f;
        private int _startIndex = 1;
        private int _indexStep = 1;
        private float _horizontalOffset;
        private float _horizontalStep;
        private float verticalOffset;
        private float _verticalStep;
        private float _dataNormalisationScale = 1.0f;
        private float dataNormalisationOffset;
        private bool _hidden;
        #endregion

        #region Public Properties
        [XmlElement("SourceCurve")]
        public CurveDefinition Source
        {
            get { return _source; }
            set { _source = value; }
        }

        [XmlIgnore]
        public override ReadOnlyCollection<Button> Buttons
        {
            get
            {
                // With Count 0 nothing is generated, so every read calls CreateButtons(true)
                // again, including the pad's ClearButtons.
                if (_buttons.Count == 0)
                {
                    CreateButtons(true);
                }

                return _buttons.AsReadOnly();
            }
        }

        public override double MinimumSampleValue
        {
            get
            {
                // MaxValue is a sentinel. Buttons with no resolved curve are skipped, and if none
                // has one the result is 0.0 instead of the sentinel. Example: curves with minima 3
                // and -1 give -1.
                double minimum = double.MaxValue;

                foreach (Button b in Buttons)
                {
                    if (b.Source.Curve != null)
                    {
                        if (b.Source.Curve.Statistics.Minimum < minimum)
                        {
                            minimum = b.Source.Curve.Statistics.Minimum;
                        }
                    }
                }

                if (minimum == double.MaxValue)
                {
                    return 0.0;
                }

                return minimum;
            }
        }

        public override double MaximumSampleValue
        {
            get
            {
                // Mirrors the minimum: MinValue is the sentinel, and the result is 0.0 when no
                // button has a curve.
                double maximum = double.MinValue;

                foreach (Button b in Buttons)
                {
                    if (b.Source.Curve != null)
                    {
                        if (b.Source.Curve.Statistics.Maximum > maximum)
                        {
                            maximum = b.Source.Curve.Statistics.Maximum;
                        }
                    }
                }

                if (maximum == double.MinValue)
                {
                    return 0.0;
                }

                return maximum;
            }
        }


        [XmlAttribute]
        public int Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
                // Emptying the list is how each setter invalidates the generated buttons; the next
                // Buttons read rebuilds them from the current values.
                _buttons.Clear();
            }
        }


        [XmlAttribute]
        public float ButtonWidth
        {
            get { return _buttonWidth; }
            set
            {
                _buttonWidth = value;
                _buttons.Clear();
            }
        }


        [XmlAttribute]
        public int StartIndex
        {
            get
            {
                return _startIndex;
            }
            set
            {
                _startIndex = value;
                _buttons.Clear();
            }
        }

        /// <summary>
        /// Defines the step between every second button e.g. an indexStep of 2 for a
        /// 8 button row will create buttons with sources (if startIndex is 1) 1, 3, 5, 7, 9, 11, 13, 15.
        /// </summary>
        [XmlAttribute]
        public int IndexStep
        {
            get
            {
                return _indexStep;
            }
            set
            {
                _indexStep = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float HorizontalOffset
        {
            get
            {
                return _horizontalOffset;
            }
            set
            {
                _horizontalOffset = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float HorizontalStep
        {
            get
            {
                return _horizontalStep;
            }
            set
            {
                _horizontalStep = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float VerticalOffset
        {
            get { return verticalOffset; }
            set
            {
                verticalOffset = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float VerticalStep
        {
            get
            {
                return _verticalStep;
            }
            set
            {
                _verticalStep = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float DataNormalisationOffset
        {
            get
            {
                return dataNormalisationOffset;
            }
            set
            {
                dataNormalisationOffset = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public float DataNormalisationScale
        {
            get
            {
                return _dataNormalisationScale;
            }
            set
            {
                _dataNormalisationScale = value;
                _buttons.Clear();
            }
        }

        [XmlAttribute]
        public bool Hidden
        {
            get { return _hidden; }
            set
            {
                _hidden = value;
                _buttons.Clear();
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// Gets a label for the button collection.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Button Row " + (_pad.ButtonCollections.IndexOf(this) + 1);
        }
        #endregion

        public bool UsingNonArrayCurves
        {
            // True only when the first two buttons' source names differ. With fewer than two
            // buttons it is false.
            get { return Buttons.Count > 1 && Buttons[0].Source.Name != Buttons[1].Source.Name; }
        }
        
        /// <summary>
        /// With clearPad set, the pad's buttons are also emptied before rebuilding, so _pad must
        /// already be set.
        /// </summary>
        internal override void CreateButtons(bool clearPad)
        {
            if (clearPad)
            {
                _pad.ClearButtons();
            }

            _buttons.Clear();
            // Running values start at the row's own offsets and source index and advance by the
            // steps after each button. Example: Count 3, StartIndex 1, IndexStep 2,
            // HorizontalOffset 0.1 and HorizontalStep 0.2 give source indices 1, 3, 5 at offsets
            // 0.1, 0.3, 0.5.
            float verticalOffset = this.verticalOffset;
            float horizontalOffset = _horizontalOffset;
            int index = _startIndex;

            for (int i = 0; i < _count; i++)
            {
                Button button = new Button();
                // Every button gets the same CurveDefinition object, so changes made to it through
                // the row are seen by all of them.
                button.Source = _source;
                button.VerticalOffset = verticalOffset;
                button.HorizontalOffset = horizontalOffset;
                button.SourceIndex = index;
                button.Width = _buttonWidth;
                button.Hidden = _hidden;
                _buttons.Add(button);

                verticalOffset += _verticalStep;
                horizontalOffset += _horizontalStep;
                index += _indexStep;
            }
        }

        internal override void Fixup(DefinedPad pad)
        {
            base.Fixup(pad);
        }

        /// <summary>
        /// Fixes up the buttons, then the row's own source. If that source resolves to a curve, the
        /// buttons are fixed up again against it; otherwise CurveSourceHelper gets a chance to
        /// assign non-array curves to the buttons.
        /// </summary>
        internal override void Fixup(IWell well, bool initialFixup)
        {
            base.Fixup(well, initialFixup); //For curveArray

            _source.Fixup(well, initialFixup);

            if (_source.Curve != null)
            {
                base.Fixup(well, initialFixup);
            }
            else
            {
                // Try swapping to see if we have RGB Buttonrow. (We use multiple curve to draw RGB array).
                CurveSourceHelper css = new CurveSourceHelper();
                css.SetButtonRowSourceNonArrayCurve(well, this);
            }
        }

        public override ToolValidity Check(IWell well, ref string error)
        {
            // Starts from the buttons' combined result. A row that is not critical, is not hidden,
            // has a resolved curve with XDimension 1 and has a Count other than 1 is also marked
            // INVALID with a message. The stage name is put in front of that message only when the
            // tool has more than one stage.
            ToolValidity result = base.Check(well, ref error);

            // If results are valid to here, they must be correct for non-array curve source.
            if (result != ToolValidity.CRITICAL && null != _source.Curve && _source.Curve.XDimension == 1 && Count != 1 && !Hidden)
            {
                string strPadTool = "";

                if (this.Pad.Arm.Stage.Tool.Stages.Count > 1)
                {
                    strPadTool = this.Pad.Arm.Stage.ToString(false) + " ";
                }

                error += ReturnIfRequired(error) + strPadTool + this.Pad.Arm.ToString(false) + " " + this.ToString() + " " + this.Pad.Arm.Stage.Tool.DataSourceName + " curve \"" + _source.Name + "\" is a single non-array curve - required to display.";
                return MinValidity(ToolValidity.INVALID, result);
            }

            return result;
        }

        /// <summary>
        /// Lists distinct source names in button order. When all buttons share the row source, this
        /// is a single name.
        /// </summary>
        internal override ReadOnlyCollection<string> GetSourceCurveNames()
        {
            List<string> names = new List<string>();

            foreach (Button button in this.Buttons)
            {
                if (!names.Contains(button.Source.Name))
                {
                    names.Add(button.Source.Name);
                }
            }

            return names.AsReadOnly();
        }

        /// <summary>
        /// Returns the position in the generated list, or -1 when the button is not in it. Reading
        /// Buttons can rebuild the list, after which older Button objects are no longer found.
        /// </summary>
        internal override int IndexOfButton(Button button)
        {
            return Buttons.IndexOf(button);
        }

        /// <summary>
        /// Points every button back at the row's own source, replacing any per-button source
        /// assignment.
        /// </summary>
        public override void ResetButtonSources()
        {
            foreach (Button button in Buttons)
            {
                button.Source = this._source;
            }
        }

        /// <summary>
        /// Create a clone of this tool.
        /// </summary>
        /// <returns></returns>
        public override ToolBase Clone()
        {
            // The object initialiser runs each property setter, and each one empties the new row's
            // button list, so the clone builds fresh buttons on first access. The ID and pad
            // reference are shared while the source is cloned. The clone's buttons still need
            // Fixup with a pad before labels or checks work.
            return new ButtonRow
            {
                _id = this.ID,
                _pad = this.Pad,
                Source = this.Source.Clone() as CurveDefinition,
                Count = this.Count,
                ButtonWidth = this.ButtonWidth,
                StartIndex = this.StartIndex,
                IndexStep = this.IndexStep,
                HorizontalOffset = this.HorizontalOffset,
                HorizontalStep = this.HorizontalStep,
                VerticalOffset = this.VerticalOffset,
                VerticalStep = this.VerticalStep,
                DataNormalisationOffset = this.DataNormalisationOffset,
                DataNormalisationScale = this.DataNormalisationScale,
                Hidden = this.Hidden
            };
        }

        /// <summary>
        /// Only the row-level source goes through ReplaceCurve with the old-to-new mapping; button
        /// sources are not visited separately.
        /// </summary>
        public void ReplaceCurves(Dictionary<ICurve, ICurve> curves)
        {
            ReplaceCurve(this.Source, curves);
        }

        public ButtonRow FindEquivalent(Tool tool)
        {
            // Looks in another tool for the row with the same ID, under an arm and pad with
            // matching IDs. Returns null when the tool is not pad based or when any level has no
            // match.
            var padBasedTool = tool as PadBasedTool;
            if (padBasedTool != null)
            {
                foreach (Arm arm in padBasedTool.Arms)
                {
                    if (arm.ID == this.Pad.Arm.ID)
                    {
                        foreach (DefinedPad definedPad in arm.Pads)
                        {
                            if (definedPad.ID == this.Pad.ID)
                            {
                                foreach (ButtonRow buttonRow in definedPad.ButtonCollections)
                                {
                                    if (buttonRow.ID == this.ID)
                                    {
                                        return buttonRow;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
    }
}
