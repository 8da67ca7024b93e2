/*
 * A WinForms user control that edits the curve discriminator of a rose plot settings object
 * through an embedded discriminator set editor. Assigning Settings stores the object and loads its
 * well and discriminator into the editor. UpdateSettings reads the editor's result back and writes
 * it onto the stored settings. Both methods do nothing until non-null settings have been assigned,
 * so callers assign Settings first.
 */
using System.Windows.Forms;
using FENVITEC.IP.Charting.RosePlotCurve.Settings;
using FENVITEC.IP.UI.WinForms.Components.Discriminators;

namespace FENVITEC.IP.Charting.RosePlotCurve.Controls {
	/// <summary>
	/// User control for editing rose plot discriminator settings.
	/// </summary>
	public class RosePlotCurveDiscriminatorSettings : System.Windows.Forms.UserControl {

		/// <summary>
		/// Null until the Settings setter runs; both public methods return early while it is null.
		/// </summary>
		private RosePlotCurveSettings settings;

		public RosePlotCurveDiscriminatorSettings() : base() {
			InitializeComponent();
			this.settings = null;
		}

		/// <summary>
		/// Set the rose plot settings.
		/// </summary>
		public RosePlotCurveSettings Settings {
			// Write-only; assigning null clears the stored settings and leaves the editor showing
			// whatever it held before, because PopulateFromSettings returns early.
			set {
				this.settings = value;
				PopulateFromSettings();
			}
		}
		#region Public Methods

		/// <summary>
		/// Populate the controls with data from the settings.
		/// </summary>
		public void PopulateFromSettings() {
			// Check for null settings
			if (settings == null) {
				return;
			}

			// Setup the discriminator editor based on the well and discriminator
			this.discriminatorEditor.Initialise(settings.Well, settings.CurveDiscriminator);
		}

		/// <summary>
		/// Update the settings with data from the controls.
		/// </summary>
		public void UpdateSettings() {
			// Check for null settings
			if (settings == null) {
				return;
			}

			// Update the discriminator
			this.discriminatorEditor.UpdateSettings();
			// The editor's own UpdateSettings runs before its Discriminators value is read and
			// assigned to the settings.
			settings.CurveDiscriminator = this.discriminatorEditor.Discriminators;
		}
		#endregion

		#region Windows Forms Stuff
        private System.Windows.Forms.GroupBox gbCurveData;
		private DiscriminatorSetEditor discriminatorEditor;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The designer's components container is disposed only when disposing is true; the base
		/// class then releases the rest.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.gbCurveData = new System.Windows.Forms.GroupBox();
			this.discriminatorEditor = new FENVITEC.IP.UI.WinForms.Components.Discriminators.DiscriminatorSetEditor();
			this.gbCurveData.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCurveData
			// 
			this.gbCurveData.Controls.Add(this.discriminatorEditor);
			this.gbCurveData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCurveData.Location = new System.Drawing.Point(0, 0);
			this.gbCurveData.Name = "gbCurveData";
			this.gbCurveData.Size = new System.Drawing.Size(410, 540);
			this.gbCurveData.TabIndex = 27;
			this.gbCurveData.TabStop = false;
			this.gbCurveData.Text = "Curve Discriminator";
			// 
			// discriminatorEditor
			// 
			this.discriminatorEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.discriminatorEditor.Location = new System.Drawing.Point(3, 15);
			this.discriminatorEditor.Margin = new System.Windows.Forms.Padding(4);
			this.discriminatorEditor.Name = "discriminatorEditor";
			this.discriminatorEditor.Size = new System.Drawing.Size(399, 518);
			this.discriminatorEditor.TabIndex = 1;
			// 
			// RosePlotCurveDiscriminatorSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbCurveData);
			this.Name = "RosePlotCurveDiscriminatorSettings";
			this.Size = new System.Drawing.Size(410, 540);
			this.gbCurveData.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}
}
