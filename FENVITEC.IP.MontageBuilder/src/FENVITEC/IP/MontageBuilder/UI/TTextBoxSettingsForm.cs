/*
 * Lets the user edit one TTextBox in a tool window. The TextBox setter loads the box's values into
 * the controls. After that, each change to a control is written straight back by UpdateTextBox,
 * which then raises TextBoxChanged. UpdatingControls blocks that write-back while the setter fills
 * the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.MontageBuilder.UI.Controls;
using FENVITEC.IP.MontageModel;

namespace FENVITEC.IP.MontageBuilder.UI
{
	/// <summary>
	/// Edits the text box given: its text, font, text colour and alignment, and the binding chosen
	/// from the bindings tree (shown once the form is made taller for it).
	/// </summary>
	public class TTextBoxSettingsForm : Form
	{
		/// <summary>
		/// Tree text that UpdateTextBox stores as an empty binding.
		/// </summary>
		private const string NoBinding = "{NONE}";

		private TextBox edText;
		private Button btnFont;
		private Label lblColor;
		private TComboBoxColorPicker cbTextColor;
		private ComboBox cbAlignment;
		private Label lblBinding;
		public TComboTreeView cbBindings;

		private TTextBox FTextBox;
		/// <summary>
		/// True only inside the TextBox setter, so the change events the controls raise meanwhile
		/// return at once.
		/// </summary>
		private bool UpdatingControls;
		private EventHandler FTextBoxChanged;

		/// <summary>
		/// Every edit control is wired to UpdateTextBox, while the font goes through btnFont_Click.
		/// The client height of 144 ends where the binding label starts.
		/// </summary>
		private void InitializeComponent()
		{
			this.edText = new TextBox();
			this.btnFont = new Button();
			this.lblColor = new Label();
			this.cbTextColor = new TComboBoxColorPicker();
			this.cbAlignment = new ComboBox();
			this.lblBinding = new Label();
			this.cbBindings = new TComboTreeView();
			this.SuspendLayout();
			this.edText.Multiline = true;
			this.edText.AcceptsReturn = true;
			this.edText.Location = new Point(8, 8);
			this.edText.Size = new Size(224, 64);
			this.edText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.edText.TextChanged += new EventHandler(this.UpdateTextBox);
			this.btnFont.Location = new Point(8, 80);
			this.btnFont.Size = new Size(72, 23);
			this.btnFont.Text = "Font...";
			this.btnFont.Click += new EventHandler(this.btnFont_Click);
			this.lblColor.Location = new Point(88, 84);
			this.lblColor.Size = new Size(40, 16);
			this.lblColor.Text = "Colour:";
			this.cbTextColor.Location = new Point(136, 80);
			this.cbTextColor.Size = new Size(56, 22);
			this.cbTextColor.SelectedColorChanged += new EventHandler(this.UpdateTextBox);
			this.cbAlignment.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAlignment.Items.AddRange(new object[] { "Left", "Centre", "Right" });
			this.cbAlignment.Location = new Point(8, 112);
			this.cbAlignment.Size = new Size(96, 21);
			this.cbAlignment.SelectedIndexChanged += new EventHandler(this.UpdateTextBox);
			this.lblBinding.Location = new Point(8, 144);
			this.lblBinding.Size = new Size(224, 16);
			this.lblBinding.Text = "Binding:";
			this.cbBindings.Location = new Point(8, 160);
			this.cbBindings.Size = new Size(224, 160);
			this.cbBindings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.cbBindings.SelectedNodeChanged += new EventHandler(this.UpdateTextBox);
			this.ClientSize = new Size(240, 144);
			this.Controls.Add(this.edText);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.cbTextColor);
			this.Controls.Add(this.cbAlignment);
			this.Controls.Add(this.lblBinding);
			this.Controls.Add(this.cbBindings);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Name = "TTextBoxSettingsForm";
			this.Text = "Text Box";
			this.ResumeLayout(false);
		}

		public TTextBoxSettingsForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent because the setter uses the controls; it starts the
			// form empty and disabled.
			TextBox = null;
		}

		/// <summary>The text box edited; null leaves the controls empty and disabled.</summary>
		public TTextBox TextBox
		{
			get { return FTextBox; }
			set
			{
				FTextBox = value;
				UpdatingControls = true;
				foreach (Control control in Controls)
					control.Enabled = value != null;
				// Line ends become CRLF for the multiline box. Existing CRLFs are first made LF so
				// they are not doubled: "a\nb\r\nc" turns into "a\r\nb\r\nc".
				edText.Text = value != null ? value.Text.Replace("\r\n", "\n").Replace("\n", "\r\n") : string.Empty;
				cbTextColor.Color = value != null ? value.TextColor : Color.Black;
				// StringAlignment's numbers (Near 0, Center 1, Far 2) match the list order Left,
				// Centre, Right.
				cbAlignment.SelectedIndex = value != null ? (int)value.Alignment : 0;
				cbBindings.Text = value != null ? value.Binding : string.Empty;
				UpdatingControls = false;
			}
		}

		public event EventHandler TextBoxChanged
		{
			add { FTextBoxChanged = Delegate.Combine(FTextBoxChanged, value) as EventHandler; }
			remove { FTextBoxChanged = Delegate.Remove(FTextBoxChanged, value) as EventHandler; }
		}

		/// <summary>Writes the controls into the text box and tells the listeners.</summary>
		private void UpdateTextBox(object sender, EventArgs e)
		{
			if (UpdatingControls || FTextBox == null)
				return;
			FTextBox.Text = edText.Text;
			FTextBox.TextColor = cbTextColor.Color;
			// SelectedIndex is -1 when nothing is chosen, which becomes Near.
			FTextBox.Alignment = (StringAlignment)Math.Max(0, cbAlignment.SelectedIndex);
			FTextBox.Binding = cbBindings.Text == NoBinding ? string.Empty : cbBindings.Text;
			if (FTextBoxChanged != null)
				FTextBoxChanged(this, EventArgs.Empty);
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			if (FTextBox == null)
				return;
			using (var dialog = new FontDialog { Font = FTextBox.Font })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				FTextBox.Font = dialog.Font;
			}
			// The font was written above; this call raises TextBoxChanged. A cancelled dialog
			// returns before reaching it.
			UpdateTextBox(sender, e);
		}

		/// <summary>Closing by the user only hides the form, which the main form shows again for the next text box.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Other close reasons, such as the application exiting, let the form close.
			if (e.CloseReason == CloseReason.UserClosing && Visible)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}
}
