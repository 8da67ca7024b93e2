/*
 * Base panel that shows one drawdown's analysis parameters through data-bound text boxes. The
 * constructor binds user preferences and subscribes to four aggregator events, and the designer's
 * Dispose unsubscribes them. A selected drawdown flows through Drawdown_Selected into the Drawdown
 * setter. Its Initialize step clears the text boxes, sets the title, rebinds the source and shows
 * or hides the child controls. The other events only refresh bindings. Derived panels set the
 * title prefix and call SetupTextBoxList once their text boxes exist.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Services;
using System.Globalization;
using System;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    public partial class BaseAnalysis : UserControl
    {
        #region Protected Fields

        protected Drawdown _drawdown;
        /// <summary>
        /// This is prefixed to the title. With the default empty value, the first of several
        /// drawdowns in a test is titled "#1 Analysis".
        /// </summary>
        protected string _additionalTitle = "";

        #endregion Protected Fields

        #region Private Fields

        private IList<TextBox> _txtBoxes;

        #endregion Private Fields

        #region Public Constructors

        public BaseAnalysis()
        {
            InitializeComponent();

            userPreferencesBindingSource.DataSource = UserPreferences.Current;
            SubscribeToEvents();
        }

        #endregion Public Constructors

        #region Public Properties

        public Drawdown Drawdown
        {
            get
            {
                return _drawdown;
            }
            set
            {
                _drawdown = value;
                // Every assignment runs Initialize again, including null or the same drawdown.
                Initialize();
            }
        }

        #endregion Public Properties

        #region Private Properties

        private bool MainVisible
        {
            set
            {
                //This will show all child controls in the parent panel except the Drawdown label and "no drawdown selected" label
                foreach (Control control in this.Controls)
                {
                    // Only direct children of this control are touched, matched by Name, so the
                    // two labels keep their own visibility.
                    if (control.Name != lblTitle.Name && control.Name != lblNoDrawdownSelected.Name)
                    {
                        control.Visible = value;
                    }
                }
            }
        }

        #endregion Private Properties

        #region Private Methods

        private void Initialize()
        {
            Clear();

            if (_drawdown == null)
            {
                lblTitle.Text = "No Drawdown Selected";
                MainVisible = false;
            }
            else
            {
                if (Drawdown.Test.Drawdowns.Count > 1)
                {
                    // Index is zero-based and shown plus one. The number appears only when the
                    // test has more than one drawdown.
                    lblTitle.Text = string.Format("{1}#{0} Analysis", _drawdown.Index + 1, _additionalTitle);
                }
                else
                {
                    lblTitle.Text = string.Format("{0} Analysis", _additionalTitle);
                }

                source.DataSource = _drawdown;
                source.ResetBindings(true);

                MainVisible = true;
            }
        }

        #endregion Private Methods

        #region Protected Methods

        protected void SetupTextBoxList()
        {
            var format = new NumberFormatInfo();
            // A blank NaN symbol makes unset numeric parameters show as empty text.
            format.NaNSymbol = "";

            _txtBoxes = new List<TextBox>();

            //Add the attributes to a list of the textboxes.
            foreach (Control control in this.Controls)
            {
                // Only direct child text boxes are collected, and each must already have a
                // binding, because DataBindings[0] is read.
                if (control as TextBox != null)
                {
                    _txtBoxes.Add(control as TextBox);
                    (control as TextBox).DataBindings[0].FormatInfo = format;
                }
            }
        }

        private void Clear()
        {
            // Does nothing until SetupTextBoxList has built the list.
            if (_txtBoxes != null)
            {
                foreach (TextBox textbox in _txtBoxes)
                {
                    textbox.Text = string.Empty;
                }
            }
        }

        protected virtual void Drawdown_Selected(DrawdownEventArgs args)
        {
            var drawdown = args.Drawdown;

            // For RFT tests with several drawdowns, the second drawdown is shown no matter which
            // one was selected.
            if (drawdown != null && drawdown.Test.TestType == TestType.RFT && drawdown.Test.Drawdowns.Count > 1)
            {
                drawdown = drawdown.Test.Drawdowns[1];
            }

            lblNoDrawdownSelected.Visible = (drawdown == null);

            Drawdown = drawdown;
        }

        private void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            source.ResetBindings(true);
        }

        private void Model_Applied(System.EventArgs args)
        {
            source.ResetBindings(true);
        }

        private void Units_Updated(System.EventArgs args)
        {
            source.ResetBindings(true);
            // A units change also refreshes the preference bindings.
            userPreferencesBindingSource.ResetBindings(true);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            KeyEventArgs e = null;

            // Three message codes are excluded before WParam is read as a key code combined with
            // the current modifier keys.
            if (m.Msg != 0x0102 && m.Msg != 0x0106 && m.Msg != 0x0286)
            {
                e = new KeyEventArgs((Keys)(int)(long)m.WParam | ModifierKeys);

                // On either of these codes with the Return key, Validate runs validation on the
                // focused control, so a text box bound with the default OnValidation mode writes
                // to its data source without losing focus. The message is still passed to the base
                // class.
                if (m.Msg == 0x0101 || m.Msg == 0x0105)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        this.Validate();
                    }
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        #endregion Protected Methods

        #region Private Methods

        private void SubscribeToEvents()
        {
            // The drawdown event is subscribed with AnalysisHelper.TimeDrawdownEventFilter, so
            // only events that pass that filter reach Drawdown_Selected.
            ServiceContainer.Instance.GetService<IEventAggregator>()
                .GetEvent<DrawdownSelectedEvent>()
                .Subscribe(Drawdown_Selected, AnalysisHelper.TimeDrawdownEventFilter);
            ServiceContainer.Instance.GetService<IEventAggregator>()
                .GetEvent<ParameterUpdatedEvent>()
                .Subscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<IEventAggregator>()
                .GetEvent<ModelAppliedEvent>()
                .Subscribe(Model_Applied);
            ServiceContainer.Instance.GetService<IEventAggregator>()
                .GetEvent<UnitsUpdatedEvent>()
                .Subscribe(Units_Updated);
        }

        /// <summary>
        /// Must remove the same four handlers that SubscribeToEvents adds; Dispose calls it when
        /// disposing.
        /// </summary>
        private void UnsubscribeToEvents()
        {
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Unsubscribe(Drawdown_Selected);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ParameterUpdatedEvent>().Unsubscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ModelAppliedEvent>().Unsubscribe(Model_Applied);
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<UnitsUpdatedEvent>().Unsubscribe(Units_Updated);
        }

        #endregion Private Methods
    }
}
