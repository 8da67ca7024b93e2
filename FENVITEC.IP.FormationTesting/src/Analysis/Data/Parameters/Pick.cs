using System;
using System.Drawing;
using System.Globalization;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Events;

namespace FENVITEC.IP.FormationTesting.Analysis.Data.Parameters
{
    /// <summary>
    /// A pressure picked on the drawdown chart of a time test: the time (seconds) at which it was
    /// picked, or for a range pick the times between which the pressure is averaged. Its value is
    /// the test's pressure there, in pascals, shown in the user's pressure unit. Placing the end
    /// publishes PickUpdatedEventArgs.
    /// </summary>
    [Serializable]
    public class Pick : Parameter
    {
        private readonly TimeFormationTest _test;
        private readonly bool _isDiscrete;
        private double _startTime = double.NaN;
        private double _endTime = double.NaN;
        private readonly Image _normalImage;
        private readonly Image _editImage;
        private readonly Image _selectedImage;

        /// <summary>A range pick: the pressure averaged between its start and end.</summary>
        public Pick(TimeFormationTest test, string name, Image normalImage, Image editImage, Image selectedImage)
            : this(test, name, false, normalImage, editImage, selectedImage)
        {
        }

        /// <summary>A discrete pick is one time, where the pressure is read.</summary>
        public Pick(TimeFormationTest test, string name, bool isDiscrete, Image normalImage, Image editImage, Image selectedImage)
            : base(name, null, AnalysisHelper.PressureBaseSIUnit, AnalysisHelper.PressureUserPreferenceDelegate)
        {
            _test = test;
            _isDiscrete = isDiscrete;
            _normalImage = normalImage;
            _editImage = editImage;
            _selectedImage = selectedImage;
        }

        public TimeFormationTest Test
        {
            get { return _test; }
        }

        /// <summary>The name of its chart annotations: unique among the picks of the test.</summary>
        public virtual string ID
        {
            get { return Name; }
        }

        public bool IsDiscrete
        {
            get { return _isDiscrete; }
        }

        public Image NormalImage
        {
            get { return _normalImage; }
        }

        public Image EditImage
        {
            get { return _editImage; }
        }

        public Image SelectedImage
        {
            get { return _selectedImage; }
        }

        public virtual double StartTime
        {
            get { return _isDiscrete ? _endTime : _startTime; }
            set { _startTime = value; }
        }

        /// <summary>Placing the end completes the pick.</summary>
        public virtual double EndTime
        {
            get { return _endTime; }
            set
            {
                _endTime = value;
                if (_isDiscrete || double.IsNaN(_startTime))
                    _startTime = value;
                Publish(new PickUpdatedEventArgs(this));
            }
        }

        public override bool IsSet
        {
            get { return !double.IsNaN(EndTime) || base.IsSet; }
        }

        /// <summary>The pressure at the pick, or a pressure typed in over it.</summary>
        public override double Value
        {
            get
            {
                if (base.IsSet)
                    return _value;
                if (double.IsNaN(EndTime) || _test == null)
                    return double.NaN;
                return _test.GetAveragePressure(StartTime, EndTime, AnalysisHelper.PressureBaseSIUnit);
            }
            set
            {
                _value = value;
                Publish(new PickUpdatedEventArgs(this));
            }
        }

        public override void Reset()
        {
            base.Reset();
            _startTime = double.NaN;
            _endTime = double.NaN;
            Publish(new PickUpdatedEventArgs(this));
        }

        public string EndTimeToDisplayString()
        {
            return double.IsNaN(EndTime) ? "" : EndTime.ToString("F2", CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A pick that belongs to one drawdown of the test.</summary>
    [Serializable]
    public class DrawdownPick : Pick
    {
        private readonly TimeDrawdown _drawdown;

        public DrawdownPick(TimeDrawdown drawdown, string name, bool isDiscrete, Image normalImage, Image editImage, Image selectedImage)
            : base(drawdown.Test, name, isDiscrete, normalImage, editImage, selectedImage)
        {
            _drawdown = drawdown;
        }

        public TimeDrawdown Drawdown
        {
            get { return _drawdown; }
        }

        public override string ID
        {
            get { return Name + _drawdown.Index.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
