/*
 * A WinForms user control that wraps a PickerButton showing the chosen colour and, when clicked,
 * opens a PickerForm to pick a new one. Colours cross the public API as ints, encoded either with
 * red in the low byte or as ARGB, depending on VbColorFormat; ColorInput and ColorOutput convert
 * both ways. ShowPicker raises its events in order (EnhancedButtonClicked, then BeforePicker,
 * which may cancel, then GetCustomColours) and fills the form's grid with sample colours plus a
 * bottom row of recent colours. The recent colours sit in a static array shared by every instance.
 * Picking a colour raises CustomColoursChanged, BeforeChange (which may cancel) and Change, then
 * closes the form and records the colour as recent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.ColourPicker {
  public class ColourPicker : UserControl, IColourPicker {
    public delegate void AfterPropertyPageHandler();

    public delegate void BeforeChangeHandler(int newColor, ref bool cancel);

    public delegate void BeforePickerHandler(CPPickerStyles pickerStyle, ref bool cancel);

    public delegate void BeforePropertyPageHandler(ref bool cancel);

    public delegate void ChangeHandler(int newColor);

    public delegate void CustomColoursChangedHandler(string customColours);

    public delegate void EnhancedButtonClickedHandler();

    public delegate void GetCustomColoursHandler(ref string customColours);

    public delegate void RequestUserColorHandler();

    #region Member variables

    public const int COLOUR_ROWS = 7;
    public const int COLOUR_COLS = 9;

    /// <summary>
    /// Static, so every ColourPicker in the process shares these COLOUR_COLS recent colours;
    /// BuildArray puts one in the bottom row of each column.
    /// </summary>
    private static Color[] LastColors = new Color[COLOUR_COLS];

    private readonly ToolTip buttonTooltipText;

    private IWin32Window window;

    private string _customColours = "";

    private CPPickerStyles pickerStyle;


    private CPStyles style;

    private bool vbColorFormat = true;

    private bool enhancedColorVisible;

    private System.ComponentModel.IContainer components;

    private PickerButton button;

    private Font buttonFont = new Font("Tahoma", 8.25f);

    #endregion Member variables

    #region Events

    public event BeforeChangeHandler BeforeChange;

    public event BeforePickerHandler BeforePicker;

    public event ChangeHandler Change;

    public event EnhancedButtonClickedHandler EnhancedButtonClicked;

    public event GetCustomColoursHandler GetCustomColours;

    public event CustomColoursChangedHandler CustomColoursChanged;

    #endregion Events

    #region Constructors

    /// <summary>
    /// InitializeComponent must run first because it creates the button that the properties read
    /// and write; window is the owner passed to the tooltip calls.
    /// </summary>
    public ColourPicker() {
      this.InitializeComponent();
      OnCreateControl();
      EnhancedColorVisible = true;
      this.buttonTooltipText = new ToolTip();
      this.window = this;
    }

    #endregion Constructors

    #region Properties

    public string TooltipText { get; set; }

    public bool ForceModalDialog { get; set; }

    /// <summary>
    /// Gives zero when no collection has been assigned.
    /// </summary>
    public short CustomColorCount => CustomColor != null ? CustomColor.Count : (short)0;

    public string CustomColoursString {
      get => _customColours;
      set => _customColours = value;
    }

    public string DialogCaption { get; set; }

    /// <summary>
    /// The int encoding depends on VbColorFormat at the moment of the call; for example, R=0x12,
    /// G=0x34, B=0x56 reads as 0x563412 in VB format.
    /// </summary>
    public int Color {
      get => ColorOutput(button.ChosenColor);
      set {
        button.ChosenColor = ColorInput(value);
        Refresh();
      }
    }

    public Color Colour {
      get => button.ChosenColor;
      set {
        button.ChosenColor = value;
        Refresh();
      }
    }

    /// <summary>
    /// Switching this does not convert the stored colour; it only changes how Color reads and
    /// writes ints.
    /// </summary>
    public bool VbColorFormat {
      get => vbColorFormat;
      set => vbColorFormat = value;
    }

    public bool EnhancedIsSelected {
      get => button.EnhancedIsSelected;
      set {
        button.EnhancedIsSelected = value;
        Refresh();
      }
    }

    public string Caption {
      get => button.Caption;
      set {
        button.Caption = value;
        Refresh();
      }
    }

    public ICustomColorCollection CustomColor { get; private set; }

    public CPPickerStyles PickerStyle {
      get => pickerStyle;
      set {
        pickerStyle = value;
        UpdatePickerStyle();
        Refresh();
      }
    }

    public CPStyles Style {
      get => style;
      set {
        style = value;
        UpdateStyle();
        Refresh();
      }
    }

    public bool EnhancedColorVisible {
      get => enhancedColorVisible;
      set => enhancedColorVisible = value;
    }

    public bool CancelError { get; set; }

    /// <summary>
    /// Reads come from buttonFont, not the base Font; setting also caps the button's MaxFontSize at
    /// the new point size.
    /// </summary>
    public override Font Font {
      get => buttonFont;
      set {
        buttonFont = value;
        button.Font = value;
        button.MaxFontSize = button.Font.SizeInPoints;
      }
    }

    #endregion Properties

    #region Other functions

    public void ConvertColorToRGB(Color color, ref short red, ref short green, ref short blue) {
      red = color.R;
      green = color.G;
      blue = color.B;
    }

    /// <summary>
    /// The string is parsed by ColorTranslator.FromHtml, so "#RRGGBB" values and known colour names
    /// are accepted.
    /// </summary>
    public void ConvertHexToRGB(string hexColor, ref short red, ref short green, ref short blue) {
      var c = ColorTranslator.FromHtml(hexColor);
      ConvertColorToRGB(c, ref red, ref green, ref blue);
    }

    /// <summary>
    /// hPal is not used; the result is the same encoding the Color property returns.
    /// </summary>
    public int ConvertOLEToRGB(Color color, int hPal = -1) {
      return ColorOutput(color);
    }

    /// <summary>
    /// formatToVB is not used; ToHtml gives "#RRGGBB", or a name for known colours.
    /// </summary>
    public string ConvertRGBToHex(Color color, bool formatToVB = false) {
      return ColorTranslator.ToHtml(color);
    }

    /// <summary>
    /// Always opens the form modally, whatever ForceModalDialog says, as ShowColor does.
    /// </summary>
    public void ForceClick() {
      ShowPicker(true);
    }

    public void ShowColor() {
      ShowPicker(true);
    }

    public void AddCustomColor(int customColor) {
      ShiftLastColours(ColorInput(customColor));
    }

    private void UpdatePickerStyle() {
    }

    /// <summary>
    /// Only cpsyButton shows text on the button.
    /// </summary>
    private void UpdateStyle() {
      button.WithText = (Style == CPStyles.cpsyButton);
    }

    private void button_Click(object sender, EventArgs e) {
      ShowPicker(ForceModalDialog);
    }

    /// <summary>
    /// A colour already in the row changes nothing. Otherwise the oldest is dropped and the new one
    /// is appended, keeping nine: [a..i] plus j gives [b..i, j].
    /// </summary>
    private void ShiftLastColours(Color newColour) {
      if (!LastColors.Contains(newColour)) {
        //shift the first 9 remembered colours
        LastColors = LastColors.Skip(1).Concat(new[] { newColour })
            .ToArray();
      }
    }

    #endregion Other functions

    #region Private Functions

    private static Color GetSampleColor(int row, int col) {
      return Colours.GRID[row][col];
    }

    /// <summary>
    /// The result is indexed [column][row] while Colours.GRID is [row][column]; rows 0 to 5 come
    /// from GRID and the last row from LastColors.
    /// </summary>
    private Color[][] BuildArray() {
      var retval = new Color[COLOUR_COLS][];
      for (var x = 0; x < COLOUR_COLS; x++) {
        var theseColours = retval[x] = new Color[COLOUR_ROWS];
        for (var y = 0; y < COLOUR_ROWS; y++) {
          if (y == COLOUR_ROWS - 1) {
            theseColours[y] = LastColors[x];
          } else {
            theseColours[y] = GetSampleColor(y, x);
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// VB format puts red in bits 0-7, green in bits 8-15 and blue in bits 16-23, and drops alpha;
    /// otherwise alpha stays in the top byte.
    /// </summary>
    private int ColorOutput(Color c) {
      if (vbColorFormat) {
        var b0 = c.R;
        var b1 = c.G;
        var b2 = c.B;

        return b0 | (b1 << 8) | (b2 << 16);
      }
      return c.ToArgb();
    }

    /// <summary>
    /// The byte casts keep only the low eight bits of each shift, so bits above 23 are ignored and
    /// the colour is fully opaque.
    /// </summary>
    private Color ColorInput(int i) {
      if (vbColorFormat) {
        var a0 = (byte)i;
        var a1 = (byte)(i >> 8);
        var a2 = (byte)(i >> 16);
        return System.Drawing.Color.FromArgb(a0, a1, a2);
      }
      return System.Drawing.Color.FromArgb(i);
    }

    #endregion Private Functions

    /// <summary>
    /// EnhancedButtonClicked fires even when BeforePicker then cancels, and BeforePicker always
    /// gets cppsApplication, not the PickerStyle property.
    /// </summary>
    private void ShowPicker(bool modal) {
      if (EnhancedButtonClicked != null) {
        EnhancedButtonClicked();
      }
      var cancel = false;
      if (BeforePicker != null) {
        BeforePicker(CPPickerStyles.cppsApplication, ref cancel);
      }
      if (cancel)
        return;
      var pf = new PickerForm {
        InitialColour = button.ChosenColor
      };

      // A handler may replace the custom colour string through the ref before the form receives
      // it.
      if (GetCustomColours != null)
        GetCustomColours(ref _customColours);

      pf.CustomColours = _customColours;

      pf.Colours = BuildArray();
      pf.TransparentEnabled = EnhancedColorVisible;

      // The transparent choice keeps the current colour, so Change reports the unchanged Color
      // value.
      pf.clickedTransparent += () => {
        EnhancedIsSelected = true;
        if (EnhancedButtonClicked != null) {
          EnhancedButtonClicked();
        }
        if (Change != null) {
          Change(Color);
        }
        pf.Close();
      };
      pf.chosenColor += (c) => {
        var cancel2 = false;

        // Custom colours are saved before BeforeChange, so they persist even when the change is
        // cancelled, and a cancelled choice leaves the form open.
        if (_customColours != pf.CustomColours) {
          _customColours = pf.CustomColours;
          if (CustomColoursChanged != null)
            CustomColoursChanged(_customColours);
        }
        if (BeforeChange != null) {
          BeforeChange(ColorOutput(c), ref cancel2);
        }
        if (!cancel2) {
          // Setting through the Color property round-trips the value, so in VB format the stored
          // colour loses its alpha.
          Color = ColorOutput(c);
          EnhancedIsSelected = false;
          if (Change != null) {
            Change(Color);
          }
          pf.Close();
          // Recorded after the form closes; the next BuildArray shows it in the bottom row.
          ShiftLastColours(c);
        }
      };
      pf.TopMost = true;
      if (modal)
        pf.ShowDialog();
      else
        pf.Show();
    }

    /// <summary>
    /// The tooltip appears 30 pixels below the pointer, in this control's coordinates.
    /// </summary>
    private void button_MouseHover(object sender, EventArgs e) {
      if (!string.IsNullOrEmpty(TooltipText)) {
        var ctlPoint = this.PointToClient(MousePosition);
        this.buttonTooltipText.Show(TooltipText, this.window, ctlPoint.X, ctlPoint.Y + 30);
      }
    }

    private void button_MouseLeave(object sender, EventArgs e) {
      this.buttonTooltipText.Hide(this.window);
    }

    #region Component Designer generated code

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The button is anchored on all four sides, so it fills the control as it resizes; scaling
    /// follows the screen DPI from a 96 DPI base.
    /// </summary>
    private void InitializeComponent() {
      this.button = new DALDELIO.Common.Controls.WinForms.ColourPicker.PickerButton();
      this.SuspendLayout();
      // 
      // button
      // 
      this.button.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
      this.button.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.button.Location = new System.Drawing.Point(0, 0);
      this.button.Name = "button";
      this.button.Size = new System.Drawing.Size(86, 46);
      this.button.TabIndex = 0;
      this.button.Text = "picker";
      this.button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.button.UseCompatibleTextRendering = true;
      this.button.UseVisualStyleBackColor = true;
      this.button.Click += new EventHandler(this.button_Click);
      this.button.MouseLeave += new EventHandler(button_MouseLeave);
      this.button.MouseHover += new EventHandler(button_MouseHover);
      // 
      // InteropColourPicker
      // 
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(button);
      this.Name = "InteropColourPicker";
      this.Size = new System.Drawing.Size(86, 46);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
