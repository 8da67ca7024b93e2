/*
 * A user control for editing the minimum and maximum limits of the X axis and up to three Y axes,
 * kept in one ChartAxes object. Load stores a callback and the axes, fills the text boxes through
 * the ChartAxes setter, shows only the Y rows in use, resizes the control, and hands the axes to
 * the callback. Apply checks all eight boxes, writes the parsed values back into that same
 * ChartAxes instance, using NaN for blank boxes, and calls the callback again. The Apply and Reset
 * buttons both end in Apply. Load must run before Apply, which relies on the stored axes and
 * callback.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public partial class ChartAxesUI : UserControl
    {
        #region Delegates

        /// <summary>
        /// Callback that receives the edited axes; every call in this control passes false for
        /// checkNull.
        /// </summary>
        public delegate void ApplyScaleAxes(ChartAxes axes, bool checkNull);

        #endregion Delegates

        #region Constructors

        public ChartAxesUI()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Each Y row is about 26 pixels tall: one Y axis gives 87, two give 113, and three give
        /// the full 138-pixel panel. A numYAxis other than 1, 2 or 3 matches no case, so visibility
        /// and height stay as they were.
        /// </summary>
        public void Load(ChartAxes chartAxes, int numYAxis, ApplyScaleAxes applyScaleAxesDelegate)
        {
            _applyScaleAxesDelegate = applyScaleAxesDelegate;

            // A null argument is replaced by a new ChartAxes. Assigning through the property, not
            // the field, also fills the text boxes.
            ChartAxes = chartAxes ?? new ChartAxes();

            switch (numYAxis)
            {
                case 1:
                    lblY2Max.Visible = false;
                    lblY2Min.Visible = false;

                    lblY3Max.Visible = false;
                    lblY3Min.Visible = false;

                    txtY2Max.Visible = false;
                    txtY2Min.Visible = false;

                    txtY3Max.Visible = false;
                    txtY3Min.Visible = false;

                    Height = 87;
                    break;
                case 2:
                    lblY2Max.Visible = true;
                    lblY2Min.Visible = true;

                    lblY3Max.Visible = false;
                    lblY3Min.Visible = false;

                    txtY2Max.Visible = true;
                    txtY2Min.Visible = true;

                    txtY3Max.Visible = false;
                    txtY3Min.Visible = false;

                    Height = 113;
                    break;
                case 3:
                    lblY2Max.Visible = true;
                    lblY2Min.Visible = true;

                    lblY3Max.Visible = true;
                    lblY3Min.Visible = true;

                    txtY2Max.Visible = true;
                    txtY2Min.Visible = true;

                    txtY3Max.Visible = true;
                    txtY3Min.Visible = true;

                    Height = 138;
                    break;
            }
            // The axes go to the callback at once, without any validation, so the chart starts
            // with the loaded limits.
            _applyScaleAxesDelegate(_chartAxes, false);
        }

        public void Apply()
        {
            // Every box must be blank or parse as a double before any value is written, so one bad
            // entry leaves all limits unchanged. The hidden Y2 and Y3 boxes are checked as well.
            if (!IsValidLimit(txtXMax.Text) || !IsValidLimit(txtYMax.Text) ||
                !IsValidLimit(txtY2Max.Text) || !IsValidLimit(txtY3Max.Text) ||
                !IsValidLimit(txtXMin.Text) || !IsValidLimit(txtYMin.Text) ||
                !IsValidLimit(txtY2Min.Text) || !IsValidLimit(txtY3Min.Text))
            {
                MessageBox.Show("Please enter numeric values for the axis limits.");
                return;
            }
            if (String.IsNullOrEmpty(txtXMax.Text))
            {
                _chartAxes.XMax = double.NaN;
            }
            else
            {
                _chartAxes.XMax = Convert.ToDouble(txtXMax.Text);
            }
            if (String.IsNullOrEmpty(txtYMax.Text))
            {
                _chartAxes.YMax = double.NaN;
            }
            else
            {
                _chartAxes.YMax = Convert.ToDouble(txtYMax.Text);
            }
            if (String.IsNullOrEmpty(txtY2Max.Text))
            {
                _chartAxes.Y2Max = double.NaN;
            }
            else
            {
                _chartAxes.Y2Max = Convert.ToDouble(txtY2Max.Text);
            }
            if (String.IsNullOrEmpty(txtY3Max.Text))
            {
                _chartAxes.Y3Max = double.NaN;
            }
            else
            {
                _chartAxes.Y3Max = Convert.ToDouble(txtY3Max.Text);
            }

            if (String.IsNullOrEmpty(txtXMin.Text))
            {
                _chartAxes.XMin = double.NaN;
            }
            else
            {
                _chartAxes.XMin = Convert.ToDouble(txtXMin.Text);
            }
            if (String.IsNullOrEmpty(txtYMin.Text))
            {
                _chartAxes.YMin = double.NaN;
            }
            else
            {
                _chartAxes.YMin = Convert.ToDouble(txtYMin.Text);
            }
            if (String.IsNullOrEmpty(txtY2Min.Text))
            {
                _chartAxes.Y2Min = double.NaN;
            }
            else
            {
                _chartAxes.Y2Min = Convert.ToDouble(txtY2Min.Text);
            }
            if (String.IsNullOrEmpty(txtY3Min.Text))
            {
                _chartAxes.Y3Min = double.NaN;
            }
            else
            {
                _chartAxes.Y3Min = Convert.ToDouble(txtY3Min.Text);
            }

            // The same ChartAxes instance is changed in place, so any holder of that reference
            // sees the new limits.
            _applyScaleAxesDelegate(_chartAxes, false);
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// A null value is stored without touching the text boxes. A non-null value copies all
        /// eight limits into the boxes, shows NaN as blank, and does not call the callback.
        /// </summary>
        public ChartAxes ChartAxes
        {
            get { return _chartAxes; }
            set
            {
                _chartAxes = value;
                if (value != null)
                {
                    if (!double.IsNaN(_chartAxes.XMax))
                    {
                        txtXMax.Text = _chartAxes.XMax.ToString();
                    }
                    else
                    {
                        txtXMax.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.YMax))
                    {
                        txtYMax.Text = _chartAxes.YMax.ToString();
                    }
                    else
                    {
                        txtYMax.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.Y2Max))
                    {
                        txtY2Max.Text = _chartAxes.Y2Max.ToString();
                    }
                    else
                    {
                        txtY2Max.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.Y3Max))
                    {
                        txtY3Max.Text = _chartAxes.Y3Max.ToString();
                    }
                    else
                    {
                        txtY3Max.Text = "";
                    }

                    if (!double.IsNaN(_chartAxes.XMin))
                    {
                        txtXMin.Text = _chartAxes.XMin.ToString();
                    }
                    else
                    {
                        txtXMin.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.YMin))
                    {
                        txtYMin.Text = _chartAxes.YMin.ToString();
                    }
                    else
                    {
                        txtYMin.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.Y2Min))
                    {
                        txtY2Min.Text = _chartAxes.Y2Min.ToString();
                    }
                    else
                    {
                        txtY2Min.Text = "";
                    }
                    if (!double.IsNaN(_chartAxes.Y3Min))
                    {
                        txtY3Min.Text = _chartAxes.Y3Min.ToString();
                    }
                    else
                    {
                        txtY3Min.Text = "";
                    }
                }
            }
        }

        #endregion Properties

        #region Private Members

        /// <summary>
        /// Shared by Load, Apply and the ChartAxes property; Apply writes into this instance
        /// directly.
        /// </summary>
        private ChartAxes _chartAxes;
        /// <summary>
        /// Set only by Load and called by both Load and Apply.
        /// </summary>
        private ApplyScaleAxes _applyScaleAxesDelegate;

        /// <summary>
        /// Blank text counts as valid because it means no limit (NaN). Text that is only spaces is
        /// not empty and does not parse, so it is rejected.
        /// </summary>
        private static bool IsValidLimit(string text)
        {
            double value;
            return String.IsNullOrEmpty(text) || double.TryParse(text, out value);
        }

        #endregion Private Members

        #region Event Handlers

        private void butApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        /// <summary>
        /// Clearing every box and then calling Apply stores NaN in all eight limits and sends them
        /// to the callback.
        /// </summary>
        private void butReset_Click(object sender, EventArgs e)
        {
            txtXMax.Text = "";
            txtYMax.Text = "";
            txtY2Max.Text = "";
            txtY3Max.Text = "";

            txtXMin.Text = "";
            txtYMin.Text = "";
            txtY2Min.Text = "";
            txtY3Min.Text = "";

            Apply();
        }

        #endregion Event Handlers
    }
}
