/*
 * Lets a user pick a value display mask in a modal dialog with four modes. The modes are a number
 * mask built from checkboxes and up-down counts, a date format, a geographic degrees format, or
 * free custom text. Change creates the form and seeds Format. FormShow then parses Format back
 * into control settings, and after OK, TheFormat rebuilds a mask from whichever mode is active.
 * The handlers share Format, IsDate and IsGeo, and tmpChanging makes RadioGroup1Click ignore radio
 * changes made by code.
 */
namespace TeeFormatting {
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.System;
  using Borland.Delphi.Classes;
  using TeCanvas;
  using TeeProcs;
  using TeeConst;
  using TeeFormatting;
  
  [TUnitNameAttribute("TeeFormatting")]
  public partial class TFormatEditor : TForm {
    /// <summary>
    /// Runs the dialog modally and frees it whatever happens. A modal result of 1 returns the mask
    /// rebuilt by TheFormat; any other result returns AFormat unchanged.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string Change(TFormatEditorContext Self, System.ComponentModel.Component AOwner, string AFormat, bool AllowDates = true) {
      TFormatEditor editor = new TFormatEditor(AOwner);
      try {
        editor.Format = AFormat;
        editor.RBDate.Visible = AllowDates;
        editor.CBDate.Visible = AllowDates;
        TeePenDlg.Units.TeePenDlg.AddDefaultValueFormats(editor.CBCustom.Items);
        if (editor.ShowModal() == 1)
          return editor.TheFormat();
        return AFormat;
      } finally {
        editor.Free();
      }
    }

    /// <summary>
    /// Shared refresh after a mode change. It returns at once while tmpChanging is set. Otherwise
    /// it copies the date and geo radio states into IsDate and IsGeo, enables only the combo for
    /// the chosen mode, and fills an empty chosen combo with a starting value before focusing it.
    /// </summary>
    public void RadioGroup1Click(object Sender) {
      if (tmpChanging)
        return;

      IsDate = RBDate.Checked;
      IsGeo = RBGeo.Checked;

      if (RBDate.Checked || RBGeo.Checked || RBCustom.Checked)
        RBInteger.Checked = false;

      CBDate.Enabled = IsDate;
      CBGeo.Enabled = RBGeo.Checked;
      CBCustom.Enabled = RBCustom.Checked;

      if (RBDate.Checked) {
        if (string.IsNullOrEmpty(CBDate.Text))
          CBDate.Text = Borland.Vcl.Units.SysUtils.ShortDateFormat;
        CBDate.SetFocus();
      } else if (RBGeo.Checked) {
        if (string.IsNullOrEmpty(CBGeo.Text))
          CBGeo.Text = CBGeo.Items[0];
        CBGeo.SetFocus();
      } else {
        // Percent is offered only outside custom mode.
        CBPercent.Enabled = !CBCustom.Enabled;
        if (CBCustom.Enabled) {
          if (string.IsNullOrEmpty(CBCustom.Text))
            CBCustom.Text = TheFormat();
          CBCustom.SetFocus();
        }
      }
    }

    /// <summary>
    /// Reverse of TheFormat: it sorts the incoming Format into a mode and sets the controls to
    /// reproduce it. Each radio change is wrapped in tmpChanging so RadioGroup1Click cannot
    /// overwrite the combos mid-parse. Format is edited in place while parts are stripped, and
    /// oldFormat keeps the original text for the custom fallback.
    /// </summary>
    public void FormShow(object Sender) {
      string oldFormat = Format;

      CBCustom.Items.Clear();
      CBCustom.Items.Add("#.#");
      CBCustom.Items.Add("0.0%");

      CBGeo.Items.Clear();
      CBGeo.Items.Add("ddd° mm' ss\".zzz");
      CBGeo.Items.Add("ddd mm' ss\".zzz");
      CBGeo.Items.Add("ddd deg mm' ss\".zzz");
      CBGeo.Items.Add("ddd mm' ss\".zzz");
      CBGeo.Items.Add("ddd mm ss.zzz");
      CBGeo.Items.Add("ddd mm ss");
      CBGeo.Items.Add("ddd mm");
      CBGeo.Items.Add("ddd°");
      CBGeo.Items.Add("ddd");

      // Date mode is tested first: it applies when IsDate is already set or Format is one of the
      // listed date formats. Geo is tested next in the same way.
      if (IsDate || CBDate.Items.IndexOf(Format) != -1) {
        CBDate.Enabled = true;
        AddDate(Format);
        CBDate.Text = Format;
        CBDate.SetFocus();
        tmpChanging = true;
        try {
          RBDate.Checked = true;
        } finally {
          tmpChanging = false;
        }
      } else if (IsGeo || CBGeo.Items.IndexOf(Format) != -1) {
        CBGeo.Enabled = true;
        AddGeo(Format);
        CBGeo.Text = Format;
        CBGeo.SetFocus();
        tmpChanging = true;
        try {
          RBGeo.Checked = true;
        } finally {
          tmpChanging = false;
        }
      } else {
        // Strips the first occurrence each of percent, currency and thousands separator, recording
        // each in a checkbox; Pos is 1-based and 0 when absent, like CopyText and DeleteText.
        // Example with ',' and '.': "#,##0.00" becomes "###0.00", the point is at 5, two '0'
        // digits follow so UpDown1 gets 2 and fixed decimals is checked, and "###0" remains, so
        // UpDown2 gets 1.
        int position = Borland.Delphi.Units.System.Pos("%", Format);
        CBPercent.Checked = position > 0;
        // Brings the enabled state of the thousands and currency boxes in line with the percent
        // box.
        CBPercentClick(this);
        if (position > 0)
          DeleteText(ref Format, position, 1);

        string currency = Borland.Vcl.Units.SysUtils.CurrencyString;
        position = Borland.Delphi.Units.System.Pos(currency, Format);
        CBCurrency.Checked = position > 0;
        if (position > 0)
          DeleteText(ref Format, position, TextLength(currency));

        string thousands = Borland.Vcl.Units.SysUtils.ThousandSeparator;
        position = Borland.Delphi.Units.System.Pos(thousands, Format);
        CBThousands.Checked = position > 0;
        if (position > 0)
          DeleteText(ref Format, position, TextLength(thousands));

        position = Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.DecimalSeparator, Format);
        if (position > 0) {
          SetIntegerChecked(this);

          int decimals = 0;
          // Counts consecutive '#' or '0' characters after the separator; CopyText returns "" past
          // the end, which stops the loop.
          while (IsDigitMask(CopyText(Format, position + decimals + 1, 1)))
            decimals++;

          UpDown1.Position = (short)decimals;
          // Fixed decimals means the first decimal digit is '0', so ".00" checks it and ".##" does
          // not.
          CBFixedDecimals.Checked = decimals > 0 && CopyText(Format, position + 1, 1) == "0";
          DeleteText(ref Format, position, decimals + TextLength(Borland.Vcl.Units.SysUtils.ThousandSeparator));
        }

        bool isCustom = false;
        // What remains must be only '#' and '0' to stay a number mask. Any other character
        // switches to custom mode using the unmodified original text.
        for (int i = 0; i < TextLength(Format); i++) {
          if (Format[i] != '#' && Format[i] != '0') {
            isCustom = true;
            Format = oldFormat;
            break;
          }
        }

        if (!isCustom) {
          SetIntegerChecked(this);

          // Only '0' digits count, so "##0" gives one minimum digit.
          int zeros = 0;
          for (int i = 0; i < TextLength(Format); i++) {
            if (Format[i] == '0')
              zeros++;
          }
          UpDown2.Position = (short)zeros;
        } else {
          tmpChanging = true;
          try {
            RBCustom.Checked = true;
          } finally {
            tmpChanging = false;
          }
          CBCustom.Enabled = true;
          if (CBCustom.Items.IndexOf(Format) == -1)
            CBCustom.Items.Add(Format);
          CBCustom.Text = Format;
          CBCustom.SetFocus();
        }
      }

      TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
    }

    /// <summary>
    /// Each combo change handler keeps Format in step with the text being edited.
    /// </summary>
    public void CBDateChange(object Sender) {
      Format = CBDate.Text;
    }

    public void CBCustomChange(object Sender) {
      Format = CBCustom.Text;
    }

    /// <summary>
    /// Seeds the date list with the locale's short date and time formats, so FormShow recognises
    /// them as dates.
    /// </summary>
    public void FormCreate(object Sender) {
      AddDate(Borland.Vcl.Units.SysUtils.ShortDateFormat);
      AddDate(Borland.Vcl.Units.SysUtils.ShortTimeFormat);
    }

    /// <summary>
    /// Checking percent disables the thousands and currency boxes and clears them.
    /// </summary>
    public void CBPercentClick(object Sender) {
      CBThousands.Enabled = !CBPercent.Checked;
      CBCurrency.Enabled = !CBPercent.Checked;
      if (CBPercent.Checked) {
        CBThousands.Checked = false;
        CBCurrency.Checked = false;
      }
    }

    public void CBThousandsClick(object Sender) {
      RadioGroup1Click(Sender);
    }

    public void CBGeoChange(object Sender) {
      Format = CBGeo.Text;
    }

    /// <summary>
    /// Clears the other three mode buttons so integer is the only selection, then runs the shared
    /// refresh.
    /// </summary>
    public void RBIntegerClick(object Sender) {
      if (RBInteger.Checked) {
        RBDate.Checked = false;
        RBGeo.Checked = false;
        RBCustom.Checked = false;
      }
      RadioGroup1Click(this);
    }

    public Borland.Vcl.TPanel PanelOK;
    public Borland.Vcl.TButton Button1;
    public Borland.Vcl.TButton Button2;
    public Borland.Vcl.TGroupBox GroupBox1;
    public TeCanvas.TComboFlat CBCustom;
    public TeCanvas.TComboFlat CBDate;
    public Borland.Vcl.TRadioButton RBDate;
    public Borland.Vcl.TRadioButton RBCustom;
    public Borland.Vcl.TRadioButton RBGeo;
    public TeCanvas.TComboFlat CBGeo;
    public Borland.Vcl.TPanel Panel2;
    public Borland.Vcl.TRadioButton RBInteger;
    public Borland.Vcl.TCheckBox CBPercent;
    public Borland.Vcl.TCheckBox CBThousands;
    public Borland.Vcl.TCheckBox CBCurrency;
    public Borland.Vcl.TCheckBox CBFixedDecimals;
    public Borland.Vcl.TUpDown UpDown1;
    public Borland.Vcl.TEdit Edit1;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TEdit Edit2;
    public Borland.Vcl.TUpDown UpDown2;
    /// <summary>
    /// Set while code changes a radio button so that RadioGroup1Click ignores the change.
    /// </summary>
    internal System.Boolean tmpChanging;
    public string Format;
    public System.Boolean IsDate;
    public System.Boolean IsGeo;

    internal void AddDate(string S) {
      if (CBDate.Items.IndexOf(S) == -1)
        CBDate.Items.Add(S);
    }

    internal void AddGeo(string S) {
      if (CBGeo.Items.IndexOf(S) == -1)
        CBGeo.Items.Add(S);
    }

    /// <summary>
    /// Builds the mask from the controls. An enabled custom combo wins; otherwise integer, date and
    /// geo are checked in that order, and with none selected the result is empty. For integer the
    /// currency string comes first, then digits, decimals and percent.
    /// </summary>
    public string TheFormat() {
      string result;

      if (CBCustom.Enabled) {
        result = CBCustom.Text;
      } else if (RBInteger.Checked) {
        result = CBCurrency.Checked ? Borland.Vcl.Units.SysUtils.CurrencyString : "";

        int digits = UpDown2.Position;
        string thousands = Borland.Vcl.Units.SysUtils.ThousandSeparator;

        // Digit examples with separator ',': 0 digits gives "#" or "#,###", 2 with thousands gives
        // "#,#00", 5 with thousands gives "00,000", and 3 without gives "000".
        if (digits == 0) {
          result += CBThousands.Checked ? "#,###" : "#";
        } else if (CBThousands.Checked) {
          if (digits > 3)
            result = result + Borland.Vcl.Units.StrUtils.DupeString("0", digits - 3) + thousands + "000";
          else
            result = result + "#" + thousands + Borland.Vcl.Units.StrUtils.DupeString("#", 3 - digits) + Borland.Vcl.Units.StrUtils.DupeString("0", digits);
        } else {
          for (int i = 1; i <= digits; i++)
            result += "0";
        }

        // Decimals come from UpDown1, repeating '0' when fixed and '#' otherwise; 2 fixed gives
        // ".00".
        if (UpDown1.Position > 0) {
          string decimalChar = CBFixedDecimals.Checked ? "0" : "#";
          result = result + Borland.Vcl.Units.SysUtils.DecimalSeparator + Borland.Vcl.Units.StrUtils.DupeString(decimalChar, UpDown1.Position);
        }

        if (CBPercent.Checked)
          result += "%";
      } else if (RBDate.Checked) {
        result = CBDate.Text;
      } else if (RBGeo.Checked) {
        result = CBGeo.Text;
      } else {
        result = "";
      }

      return result;
    }

    /// <summary>
    /// Forces the unit-level class constructor to run before this type is used.
    /// </summary>
    static TFormatEditor() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeFormatting.Units.TeeFormatting).TypeHandle);
    }

    public TFormatEditor(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    [TIdentifierAttribute("CreateNew")]
    public TFormatEditor(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCustomForm.CreateOptions Options = 0) : base(AOwner, Dummy, Options) {
    }

    /// <summary>
    /// Checks the integer button with tmpChanging set, so RadioGroup1Click does not react.
    /// </summary>
    private static void SetIntegerChecked(TFormatEditor Self) {
      Self.tmpChanging = true;
      try {
        Self.RBInteger.Checked = true;
      } finally {
        Self.tmpChanging = false;
      }
    }

    private static bool IsDigitMask(string S) {
      return S == "#" || S == "0";
    }

    private static int TextLength(string S) {
      return S == null ? 0 : S.Length;
    }

    /// <summary>
    /// 1-based substring like Delphi Copy. Index below 1 becomes 1, an Index past the end or a
    /// Count of zero or less yields "", and Count is cut to what remains, so CopyText("ab", 2, 5)
    /// is "b".
    /// </summary>
    private static string CopyText(string S, int Index, int Count) {
      int length = TextLength(S);
      if (Index < 1)
        Index = 1;
      if (Index > length || Count <= 0)
        return "";
      if (Count > length - Index + 1)
        Count = length - Index + 1;
      return S.Substring(Index - 1, Count);
    }

    /// <summary>
    /// 1-based in-place removal. An out-of-range Index or a Count of zero or less leaves S
    /// unchanged, and Count is cut to the remaining length.
    /// </summary>
    private static void DeleteText(ref string S, int Index, int Count) {
      int length = TextLength(S);
      if (Index < 1 || Index > length || Count <= 0)
        return;
      if (Count > length - Index + 1)
        Count = length - Index + 1;
      S = S.Remove(Index - 1, Count);
    }
  }  
}
