/*
 * Shows a modal dialog that asks for a reference height above sea level and writes TVD and TVDSS
 * curves for a well treated as vertical. The static ShowDialog builds the form, and the
 * constructor fills the height box with the well's log elevation in the well's depth unit. Each
 * edit of the box is validated again. Run asks once before overwriting existing curves, then
 * CreateCurves walks every depth sample. The curves built there are stored in fields, which the
 * static ShowDialog hands back only when the dialog ends with OK.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using FENVITEC.IP.API;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.Units;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.Services;
 
namespace FENVITEC.IP.SyntheticSeismic.UI
{
	public class CreateVerticalTvdForm : Form
	{
		/// <summary>
		/// Digits kept when rounding the default height for display.
		/// </summary>
		private const int displayDecimalPlaces = 2;
		
		private Unit depthUnit;
		private Unit defaultReferenceHeightUnit;
		private UnitCategory depthCategory;

		/// <summary>
		/// Curve set that receives both new curves, taken from the well's default set in the
		/// constructor.
		/// </summary>
		private ICurveSet outputSet;
		
		private double defaultReferenceHeight;
		/// <summary>
		/// Written by both ValidateReferenceHeight and CreateCurves; the value from CreateCurves is
		/// the one used for TVDSS.
		/// </summary>
		private double userSpecifiedReferenceHeight;
		private System.ComponentModel.IContainer components;
		private Label ReferenceHeightLabel;
		private TextBox referenceHeightBox;
		private Button createCurvesButton;
		private Label referenceDepthUnitLabel;
		private ErrorProvider errorProviderError;
		private ErrorProvider errorProviderWarning;
		private ErrorProvider errorProviderInfo;
		private Button cancelButton;
		private Button helpButton;
		private FENVITEC.IP.UI.WinForms.Components.IPToolTip ipToolTip1;
		
		private IWell well;
		private ICurve tvdCurve;
		private ICurve tvdssCurve;

		/// <summary>
		/// Both out curves stay null unless the dialog ends with OK.
		/// </summary>
		public static bool ShowDialog(IWell workingWell, out ICurve curveTvd, out ICurve curveTvdss)
		{
			curveTvd = null;
			curveTvdss = null;
			// The curves are read from the dialog's fields after the modal loop ends, so they must
			// be set before DialogResult becomes OK.
			CreateVerticalTvdForm dialog = new CreateVerticalTvdForm(workingWell);
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				curveTvd = dialog.tvdCurve;
				curveTvdss = dialog.tvdssCurve;
				return true;
			}
			return false;
		}

		private string tvdCurveName = "TVD";
		private string tvdSSCurveName = "TVDSS";
		public CreateVerticalTvdForm(IWell targetWell)
		{
			// InitializeComponent must run before any control is touched, since it creates the
			// controls and wires their event handlers.
			well = targetWell;
			InitializeComponent();
			ipToolTip1.SetForm(this);
			UIHelper.InitializeErrorProviders(errorProviderInfo, errorProviderWarning);
			// With no well, the depth fields stay unset, and the Load handler cancels the dialog
			// before anything can use them.
			if (targetWell != null)
			{
				depthCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth);
				depthUnit = depthCategory.GetUnitFromString(well.DepthCurveUnits);
				outputSet = well.DefaultCurveSet;
				// The log elevation is taken as already in the depth unit, so no conversion is
				// applied.
				defaultReferenceHeight = GetLogReferenceHeight();
				defaultReferenceHeightUnit = depthUnit;
				double defaultReferenceHeightUnitCast = defaultReferenceHeightUnit.ToUnit(depthUnit, defaultReferenceHeight);
				// Rounds to two decimals, with halves going away from zero. For example, 10.125
				// shows as 10.13.
				double defaultReferenceHeightUnitCasttoMetric = Math.Round(defaultReferenceHeightUnitCast, displayDecimalPlaces, MidpointRounding.AwayFromZero);
				// Both ToString here and TryParse later use the current culture, so the shown text
				// parses back the same way.
				this.referenceHeightBox.Text = defaultReferenceHeightUnitCasttoMetric.ToString();
				// The box text assigned just above already fired TextChanged, so the default value
				// is validated during construction.
				this.referenceDepthUnitLabel.Text = depthUnit.Symbol;
				// Appends the well name to the caption, for example "Create TVD Curves - A-1".
				this.Text = string.Format("{0} - {1}", this.Text, targetWell.Name);
			}
			this.Icon = UIHelper.GetApplicationIcon();
		}

		/// <summary>
		/// Supplies the default reference height that fills the box.
		/// </summary>
		private double GetLogReferenceHeight()
		{
			return well.LogElevation;
		}

		private void createCurvesButton_Click(object sender, EventArgs e)
		{
			bool curvesCanBeCreated = CanCurvesBeCreated();
			if (curvesCanBeCreated)
			{
				CreateCurves();
				// Setting DialogResult closes the modal dialog, and this happens only after both
				// curves are written. If the user declines to overwrite, the dialog stays open.
				this.DialogResult = DialogResult.OK;
			}
			// No need to close the dialog box if something goes wrong.
		}

		/// <summary>
		/// Runs on every change to the text, including the one made in the constructor.
		/// </summary>
		private void referenceHeightBox_TextChanged(object sender, EventArgs e)
		{
			ValidateReferenceHeight();
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// With Cancel, the static ShowDialog returns false and leaves both out curves null.
			DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// Returns true if the curves do not exist yet or the user chooses
		/// to overwrite the existing curves
		/// </summary>
		private bool CanCurvesBeCreated()
		{
			// Stays true when neither curve exists, so no prompt is shown.
			bool okToCreateCurves = true;	
			
			// Both names are checked before any prompt, so one question covers both curves.
			bool tvdCurveExists = (well.FindCurve(tvdCurveName, true) != null);
			// The true argument is passed to the lookup for both names in the same way.
			bool tvdssCurveExists = (well.FindCurve(tvdSSCurveName, true) != null);
			
			StringBuilder confirmationMessage = new StringBuilder();
			if (tvdCurveExists)
			{
				confirmationMessage.Append(string.Format("A curve with the name {0} already exists.\n", tvdCurveName));
			}
			if (tvdssCurveExists)
			{
				confirmationMessage.Append(string.Format("A curve with the name {0} already exists.\n", tvdSSCurveName));
			}
					
			if (tvdCurveExists || tvdssCurveExists)
			{
				confirmationMessage.Append("\nDo you wish to overwrite?");
			
				DialogResult buttonClicked = 
					MessageBox.Show(confirmationMessage.ToString(), "Curve already exists", 
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		
				// Only Cancel blocks creation; OK lets the existing curves be reused.
				if (buttonClicked == DialogResult.Cancel)
				{
					okToCreateCurves = false;	
				}	
			}
			return okToCreateCurves;	
		}

		/// <summary>
		/// Besides setting the indicators, this also stores the parsed number in
		/// userSpecifiedReferenceHeight as a side effect.
		/// </summary>
		private void ValidateReferenceHeight()
		{
			// Clearing first re-enables Run, so each edit is judged afresh and only non-numeric
			// text disables it.
			ClearValidationIndicators();
			// Empty text is only a warning and leaves Run enabled; CreateCurves then uses 0.
			if (this.referenceHeightBox.Text.Trim().Count() == 0)
			{
				errorProviderWarning.SetError(referenceHeightBox, "No value is supplied for the reference height. A value of 0 will be used");
				return;
			}
			else if (!double.TryParse(this.referenceHeightBox.Text, out userSpecifiedReferenceHeight))
			{
				errorProviderError.SetError(referenceHeightBox, "The value supplied for the reference height is not a numerical value.");
				createCurvesButton.Enabled = false;
			}
		}

		/// <summary>
		/// Setting an empty message removes the ErrorProvider icon from the box.
		/// </summary>
		private void ClearValidationIndicators()
		{
			errorProviderWarning.SetError(referenceHeightBox, "");
			errorProviderError.SetError(referenceHeightBox, "");
			createCurvesButton.Enabled = true;
		}

		/// <summary>
		/// Setting DialogResult while loading closes the dialog at once, which guards every later
		/// use of the well.
		/// </summary>
		private void CreateVerticalTvdForm_Load(object sender, System.EventArgs e)
		{
			if (well == null)
			{
				MessageBox.Show("No well specified", "Cannot create curve", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Handles F1 on the form, so it shows the same help as the Help button.
		/// </summary>
		private void CreateVerticalTvdForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void ShowHelp()
		{
			Services.Services services = ServiceContainer.Instance;
			IShowHelp showHelp = services.GetService<IShowHelp>();

			// The number is the help topic passed to the help service.
			showHelp.Display(6149);
		}

		/// <summary>
		/// Create the TVD and TVDSS curves
		/// </summary>
		private void CreateCurves()
		{
			userSpecifiedReferenceHeight = 0;

			// Have this defaulting to 0
			double.TryParse(referenceHeightBox.Text, out userSpecifiedReferenceHeight);
			// Both curves use the well's depth unit, the same unit the reference height was
			// entered in, so TVDSS is a plain subtraction.
			tvdCurve = CurveUtils.FindOrCreateCurve(outputSet, tvdCurveName, depthUnit.Symbol, "True Vertical Depth", "Depth", true);
			tvdssCurve = CurveUtils.FindOrCreateCurve(outputSet, tvdSSCurveName, depthUnit.Symbol, "True Vertical Depth Sub Sea", "Depth", true);

			// The iterator steps over the well's depth samples, and each value is written to the
			// sample at the iterator's current position.
			ICurveDataIterator iterator = well.GetCurveDataIterator();
			iterator.MoveFirst();
			// A do/while writes the first sample before MoveNext is ever called.
			do
			{
				// The well is treated as vertical, so TVD is the depth of each sample unchanged.
				iterator.set_ValueByCurve(tvdCurve, iterator.Depth);
				// TVDSS is depth minus the height above sea level. For example, depth 1500 with a
				// reference height of 25 gives 1475.
				double tvdss = iterator.Depth - userSpecifiedReferenceHeight;
				// A computed value of exactly -999 would be read as missing, so it is nudged by
				// 0.001 to keep the sample. For example, depth 1 with a reference height of 1000
				// gives -999, which is stored as -998.999.
				if (Math.Abs(tvdss - -999.0) < 0.0001)
				{
					// -999 is the null value
					iterator.set_ValueByCurve(tvdssCurve, tvdss + 0.001);
				}
				else
				{
					// Any other value is stored as computed, including negative values above sea
					// level.
					iterator.set_ValueByCurve(tvdssCurve, tvdss);
				}
			}
			while (iterator.MoveNext());
	
			// Reported only after every sample has been written.
			ShowStatusInfo("TVD curves created successfully");
		}

		/// <summary>
		/// If no status service is registered, the message is dropped without error.
		/// </summary>
		protected void ShowStatusInfo(string info)
		{
			FENVITEC.IP.Services.Interfaces.Status.IStatusInfo statusInfo = ServiceContainer.Instance.GetService<FENVITEC.IP.Services.Interfaces.Status.IStatusInfo>();
			if (statusInfo != null)
			{
				statusInfo.SetInfo(FENVITEC.IP.Services.Interfaces.Status.StatusPanelIndex.InfoPanel, info);
			}
		}

		/// <summary>
		/// The components container owns the three error providers, because they were created with
		/// it, so disposing it frees them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, lays out the Run, Cancel and Help buttons in tab order 3, 4 and 5,
		/// and wires the click, TextChanged, Load and HelpRequested handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ReferenceHeightLabel = new System.Windows.Forms.Label();
			this.referenceHeightBox = new System.Windows.Forms.TextBox();
			this.createCurvesButton = new System.Windows.Forms.Button();
			this.referenceDepthUnitLabel = new System.Windows.Forms.Label();
			this.errorProviderError = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderWarning = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderInfo = new System.Windows.Forms.ErrorProvider(this.components);
			this.helpButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.ipToolTip1 = new FENVITEC.IP.UI.WinForms.Components.IPToolTip();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// ReferenceHeightLabel
			// 
			this.ReferenceHeightLabel.AutoSize = true;
			this.ReferenceHeightLabel.Location = new System.Drawing.Point(12, 9);
			this.ReferenceHeightLabel.Name = "ReferenceHeightLabel";
			this.ReferenceHeightLabel.Size = new System.Drawing.Size(216, 13);
			this.ReferenceHeightLabel.TabIndex = 0;
			this.ReferenceHeightLabel.Text = "Height of Reference Depth above sea level:";
			// 
			// referenceHeightBox
			// 
			this.referenceHeightBox.Location = new System.Drawing.Point(234, 6);
			this.referenceHeightBox.Name = "referenceHeightBox";
			this.referenceHeightBox.Size = new System.Drawing.Size(100, 20);
			this.referenceHeightBox.TabIndex = 1;
			this.ipToolTip1.SetToolTip(this.referenceHeightBox, "Enter the reference elevation for TVDSS curve creation.");
			this.referenceHeightBox.TextChanged += new System.EventHandler(this.referenceHeightBox_TextChanged);
			// 
			// createCurvesButton
			// 
			this.createCurvesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.createCurvesButton.Location = new System.Drawing.Point(202, 43);
			this.createCurvesButton.Name = "createCurvesButton";
			this.createCurvesButton.Size = new System.Drawing.Size(75, 23);
			this.createCurvesButton.TabIndex = 3;
			this.createCurvesButton.Text = "Run";
			this.ipToolTip1.SetToolTip(this.createCurvesButton, "Create TVD and TVDSS curves.");
			this.createCurvesButton.UseVisualStyleBackColor = true;
			this.createCurvesButton.Click += new System.EventHandler(this.createCurvesButton_Click);
			// 
			// referenceDepthUnitLabel
			// 
			this.referenceDepthUnitLabel.AutoSize = true;
			this.referenceDepthUnitLabel.Location = new System.Drawing.Point(361, 9);
			this.referenceDepthUnitLabel.Name = "referenceDepthUnitLabel";
			this.referenceDepthUnitLabel.Size = new System.Drawing.Size(74, 13);
			this.referenceDepthUnitLabel.TabIndex = 2;
			this.referenceDepthUnitLabel.Text = "UnitGoesHere";
			// 
			// errorProviderError
			// 
			this.errorProviderError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProviderError.ContainerControl = this;
			// 
			// errorProviderWarning
			// 
			this.errorProviderWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProviderWarning.ContainerControl = this;
			// 
			// errorProviderInfo
			// 
			this.errorProviderInfo.ContainerControl = this;
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.Location = new System.Drawing.Point(364, 43);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 5;
			this.helpButton.Text = "Help";
			this.ipToolTip1.SetToolTip(this.helpButton, "Show help for TVD creation.");
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(283, 43);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.ipToolTip1.SetToolTip(this.cancelButton, "Close without creating TVD curves.");
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CreateVerticalTvdForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(452, 76);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.referenceDepthUnitLabel);
			this.Controls.Add(this.createCurvesButton);
			this.Controls.Add(this.referenceHeightBox);
			this.Controls.Add(this.ReferenceHeightLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(460, 110);
			this.Name = "CreateVerticalTvdForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create TVD Curves";
			this.Load += new System.EventHandler(this.CreateVerticalTvdForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CreateVerticalTvdForm_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		} 
	}
}
