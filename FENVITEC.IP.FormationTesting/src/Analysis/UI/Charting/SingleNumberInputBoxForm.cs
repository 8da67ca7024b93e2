/*
 * Shows a modal dialog that asks for a drawdown number and a total drawdown count for a time
 * formation test. On OK it grows the test's drawdown list, selects the chosen drawdown, finds or
 * adds its chart annotation and sets its analysis range. The constructor stores the chart, axes,
 * chart area, visibility flag and the two data points for use at OK time. The validating handlers
 * keep the number between 1 and the total, and the total between the larger of the existing count
 * and the number, and MAX_DRAWDOWNS. Callers read SelectedDrawdown after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using System.Windows.Forms.DataVisualization.Charting;


namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public partial class SingleNumberInputBoxForm : Form
    {
        private TimeFormationTest _test;
        BaseChart _chart;
        Axis _timeAxis;
        Axis _pressureAxis;
        string _defaultChartArea;
        bool _showDrawdowns;
        DataPoint _start;
        DataPoint _end;
        Drawdown _drawdown;

        int _min = 1;
        int _max = 1;

        public SingleNumberInputBoxForm(TimeFormationTest test, BaseChart chart, Axis timeAxis, Axis pressureAxis, string defaultChartArea, bool showDrawdowns, DataPoint start, DataPoint end)
        {
            // Must run first, because txtDrawdownTotal and IPToolTip are created inside it.
            InitializeComponent();
            _test = test;
            _chart = chart;

            // The total stays at 1 unless the test already has drawdowns; with 3 existing
            // drawdowns, for example, the total box starts at 3.
            if (test.AreDrawdownsSet && test.Drawdowns.Count > 0)
            {
                _max = test.Drawdowns.Count;
            }

            txtDrawdownTotal.Text = _max.ToString();

            _timeAxis = timeAxis;
            _pressureAxis = pressureAxis;
            _defaultChartArea = defaultChartArea;
            _showDrawdowns = showDrawdowns;
            _start = start;
            _end = end;
            _drawdown = null;

            IPToolTip.SetForm(this);
        }
        #region Properties

        public int Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public int Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public string Label
        {
            get { return this.lblMainText.Text; }
            set { this.lblMainText.Text = value; }
        }

        /// <summary>
        /// TryParse leaves 0 for empty or non-numeric text, so such input reads as 0, which
        /// butOK_Click rejects.
        /// </summary>
        public int Value
        {
            get
            {
                int num;
                int.TryParse(this.txtValue.Text, out num);
                return num;
            }
            set { txtValue.Text = value.ToString(); }
        }

        public int TotalDrawdowns
        {
            get
            {
                int num;
                int.TryParse(this.txtDrawdownTotal.Text, out num);
                return num;
            }
            set { txtDrawdownTotal.Text = value.ToString(); }
        }

        public Drawdown SelectedDrawdown
        {
            get { return _drawdown; }
        }
        #endregion

        #region Event Handlers

        private void txtValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int num;
            if (!int.TryParse(txtValue.Text, out num) || num > this.TotalDrawdowns || num < _min)
            {
                string str = "";
                // With _min at 1, the range hint is added unless the parsed total equals
                // int.MaxValue.
                if (this._min != int.MinValue && this.TotalDrawdowns != int.MaxValue)
                    str = string.Format(" \nbetween {0} and {1}", _min, TotalDrawdowns);

                lblValidate.Text = string.Format("Value must be a number{0}", str);
                lblValidate.Visible = true;
                e.Cancel = true;
            }
            else
            {
                lblValidate.Visible = false;
            }
        }

        /// <summary>
        /// Clears the number box when the form loads, so a Value assigned before the dialog is
        /// shown is discarded.
        /// </summary>
        private void SingleNumberInputBoxForm_Load(object sender, EventArgs e)
        {
            txtValue.Text = "";
        }

        private void txtDrawdownTotal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int num;
            // The total must be at least the existing drawdown count and at least the chosen
            // number; with 4 existing drawdowns and a number of 6, the valid range is 6 to
            // MAX_DRAWDOWNS.
            if (!int.TryParse(txtDrawdownTotal.Text, out num) || num > Drawdown.MAX_DRAWDOWNS || num < _test.Drawdowns.Count || num < Value)
            {
                string str = "";
                if (_min != int.MinValue && _max != int.MaxValue)
                {
                    int min = _test.Drawdowns.Count;
                    if (Value > min) min = Value;
                    str = string.Format(" \nbetween {0} and {1}", min, Drawdown.MAX_DRAWDOWNS);
                }
                lblValidate.Text = string.Format("Total must be a number{0}", str);
                lblValidate.Visible = true;
                e.Cancel = true;
            }
            else
            {
                lblValidate.Visible = false;
            }
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Rechecks the limits here, because the validating handlers only block focus changes
            // and do not stop this handler from running.
            if (Value > 0 && TotalDrawdowns >= Value && TotalDrawdowns >= _test.Drawdowns.Count)
            {
                List<Drawdown> drawdowns = new List<Drawdown>();
                // Adds TotalDrawdowns minus the current count; with 2 existing and a total of 5, i
                // runs 1, 2, 3, so 3 are added. With none existing, i starts at -1 and all 5 are
                // added.
                for (int i = _test.Drawdowns.Count - 1; i < TotalDrawdowns-1; i++)
                {
                    drawdowns.Add(new TimeDrawdown(_test));
                }

                // The event carries only the newly added drawdowns, so the list is empty when the
                // total did not grow.
                _test.Drawdowns.AddRange(drawdowns);
                ((Services.Services)Services.ServiceContainer.Instance).GetService<API.Services.IEventAggregator>().GetEvent<Events.DrawdownsAddedEvent>().Publish(new Events.DrawdownsEventArgs(drawdowns));

                _test.AreDrawdownsSet = true;

                // After the growth step the list holds at least Value entries, so the index is in
                // range; a null slot is filled so that _drawdown is never null.
                if (_test.Drawdowns[Value - 1] == null)
                {
                    _test.Drawdowns[Value - 1] = new TimeDrawdown(_test);
                }

                _drawdown = _test.Drawdowns[Value - 1];
               
                // Create the screen annotation for the drawdown
                DrawdownAnnotation annotation = DrawdownAnnotation.Find(_chart.Annotations, _drawdown);
                // Reuses the annotation already tied to this drawdown, and adds a new one only if
                // none is found.
                if (annotation == null)
                {
                    annotation = new DrawdownAnnotation(_drawdown, _timeAxis, _pressureAxis, _defaultChartArea);
                    _chart.Annotations.Add(annotation);
                }

                annotation.Visible = _showDrawdowns;
                // The range is set before Refresh so that the annotation draws with the new start
                // and end points.
                _drawdown.AnalysisStart = _start;
                _drawdown.AnalysisEnd = _end;
                annotation.Refresh();

                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // On failure the dialog stays open and shows the same range as the total
                // validator.
                int min = _test.Drawdowns.Count;
                if (Value > min) min = Value;
                string str = string.Format(" \nbetween {0} and {1}", min, Drawdown.MAX_DRAWDOWNS);
                lblValidate.Text = string.Format("Total must be a number{0}", str);
                lblValidate.Visible = true;
            }
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            int value;
            // Raises the total to match a typed number that exceeds it, up to MAX_DRAWDOWNS; with
            // a total of 3, typing 5 sets the total to 5.
            if (int.TryParse(txtValue.Text, out value) && value > TotalDrawdowns && value <= Drawdown.MAX_DRAWDOWNS)
                TotalDrawdowns = value;
        }
        #endregion
    }
}
