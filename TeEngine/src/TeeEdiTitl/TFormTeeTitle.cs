/*
 * Lets the user edit one title of a chart (Title, SubTitle, SubFoot or Foot) through a tabbed
 * panel of controls. The constructor stores the chart and the title and inserts a shape editor
 * page into PageControlTitle. FormShow then selects the combo entry that matches the title and
 * calls SetTitleControls, which copies the title's properties into the controls and refreshes the
 * shape editor. Each change handler writes one control back to the current title. The CreatingForm
 * and AssigningText flags are set while controls are filled in code, so the handlers that check
 * them skip writing those values back.
 */
namespace TeeEdiTitl
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Chart;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using TeCanvas;
    using TeeBrushDlg;
    using TeeCustomShapeEditor;
    using TeeEdiFont;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    [TUnitName("TeeEdiTitl")]
    public partial class TFormTeeTitle : TForm
    {
        public TPageControl PageControlTitle;
        public TTabSheet TabSheet1;
        public TPanel Panel1;
        public TComboFlat CBTitles;
        public TMemo MText;
        public TTabSheet TabSheet2;
        public TGroupBox GroupBox1;
        public TLabel Label4;
        public TLabel Label5;
        public TEdit ECustLeft;
        public TUpDown UDLeft;
        public TEdit ECustTop;
        public TUpDown UDTop;
        public TCheckBox CBCustPos;
        public TPanel Panel2;
        public TCheckBox CBVisible;
        public TCheckBox CBAdjust;
        public TLabel Label1;
        public TLabel Label2;
        public TComboFlat CBAlign;
        public TLabel Label3;
        public TEdit Edit1;
        public TUpDown UDMargin;
        public TPanel Panel3;
        public TButton Button1;
        /// <summary>
        /// True only while SetTitleControls assigns the title's text to MText, so MTextChange does
        /// not copy it straight back.
        /// </summary>
        internal bool AssigningText;
        /// <summary>
        /// Set from FormCreate until the end of FormShow, and briefly while up-down positions are
        /// set in code; Edit1Change and CanChangeCust ignore changes while it is true.
        /// </summary>
        internal bool CreatingForm;
        internal TCustomChart TheChart;
        /// <summary>
        /// Shape editor page inserted by the constructor; it is refreshed with the current title
        /// and receives page-change events.
        /// </summary>
        internal TFormTeeShape ITeeObject;

        public void FormShow(object Sender)
        {
            if (TheTitle != null)
            {
                // Matching is by reference, and any title other than Title, SubTitle or SubFoot
                // maps to index 3, which CBTitlesChange reads as Foot.
                if (TheTitle == TheChart.Title) CBTitles.ItemIndex = 0;
                else if (TheTitle == TheChart.SubTitle) CBTitles.ItemIndex = 1;
                else if (TheTitle == TheChart.SubFoot) CBTitles.ItemIndex = 2;
                else CBTitles.ItemIndex = 3;
                SetTitleControls();
            }
            // Cleared even when no title is set, so later edits reach the guarded handlers.
            CreatingForm = false;
        }

        public void CBVisibleClick(object Sender)
        {
            TheTitle.Visible = CBVisible.Checked;
        }

        public void MTextChange(object Sender)
        {
            // Assigning MText.Lines in SetTitleControls raises this event, and the flag stops that
            // from writing back.
            if (!AssigningText)
            {
                TChartTitle aTitle = TheTitle;
                // The title is only reassigned when the memo lines differ from its current text.
                if (!aTitle.Text.Equals(MText.Lines))
                    aTitle.Text = MText.Lines;
            }
        }

        public void CBAdjustClick(object Sender)
        {
            TheTitle.AdjustFrame = CBAdjust.Checked;
        }

        public void CBTitlesChange(object Sender)
        {
            // The indices follow the same order as FormShow. An index outside 0..3, such as -1,
            // leaves TheTitle unchanged but still reloads the controls.
            switch (CBTitles.ItemIndex)
            {
                case 0: TheTitle = TheChart.Title; break;
                case 1: TheTitle = TheChart.SubTitle; break;
                case 2: TheTitle = TheChart.SubFoot; break;
                case 3: TheTitle = TheChart.Foot; break;
            }
            SetTitleControls();
        }

        public void CBCustPosClick(object Sender)
        {
            // EnableCustomPosition then enables or disables the four position controls and, when
            // they are enabled, loads the title's Left and Top.
            TheTitle.CustomPosition = CBCustPos.Checked;
            EnableCustomPosition();
        }

        public void FormCreate(object Sender)
        {
            // This stays true until FormShow ends, so change events raised while the form is
            // loaded and filled are ignored by the guarded handlers.
            CreatingForm = true;
            this.BorderStyle = TFormBorderStyle.bsNone;
            PageControlTitle.ActivePage = TabSheet1;
        }

        public void ECustLeftChange(object Sender)
        {
            // Left is written only when custom positioning is on and the value differs.
            if ((CanChangeCust()) && (TheTitle.Left != UDLeft.Position))
                TheTitle.Left = UDLeft.Position;
        }

        public void ECustTopChange(object Sender)
        {
            if ((CanChangeCust()) && (TheTitle.Top != UDTop.Position))
                TheTitle.Top = UDTop.Position;
        }

        public void CBAlignChange(object Sender)
        {
            TChartTitle aTitle = TheTitle;
            // An index outside 0..2 leaves the alignment as it is.
            switch (CBAlign.ItemIndex)
            {
                case 0: aTitle.Alignment = TAlignment.taLeftJustify; break;
                case 1: aTitle.Alignment = TAlignment.taCenter; break;
                case 2: aTitle.Alignment = TAlignment.taRightJustify; break;
            }
        }

        public void Edit1Change(object Sender)
        {
            // This skips the change raised when SetTitleControls sets UDMargin.Position.
            if ((Showing) && (!CreatingForm))
                TheTitle.VertMargin = UDMargin.Position;
        }

        public void PageControlTitleChange(object Sender)
        {
            ITeeObject.PC1Change(Sender);
        }

        public void Button1Click(object Sender)
        {
            TeeStringsEditor.Units.TeeStringsEditor.TeeEditStrings(this, MText.Lines, false);
        }

        /// <summary>
        /// Returns true only when the form is not being filled, a title is set and it uses a custom
        /// position.
        /// </summary>
        internal bool CanChangeCust()
        {
            int i;
            if ((!CreatingForm) && (TheTitle != null) && (TheTitle.CustomPosition))
                i = 1;
            else
                i = 0;
            return i != 0;
        }

        internal void EnableCustomPosition()
        {
            // The old flag is saved and restored rather than cleared, so calling this from inside
            // SetTitleControls keeps the outer state, while setting the positions cannot write
            // back to the title.
            bool bool1 = CreatingForm;
            CreatingForm = true;
            bool bool2 = TheTitle.CustomPosition;
            ECustLeft.Enabled = bool2;
            ECustTop.Enabled = bool2;
            UDLeft.Enabled = bool2;
            UDTop.Enabled = bool2;
            // Positions are loaded only when custom positioning is on.
            if (bool2) { UDLeft.Position = (short)TheTitle.Left; UDTop.Position = (short)TheTitle.Top; }
            CreatingForm = bool1;
        }

        internal void SetTitleControls()
        {
            TChartTitle aTitle = TheTitle;
            // Any other alignment leaves CBAlign unchanged.
            switch (aTitle.Alignment)
            {
                case TAlignment.taLeftJustify: CBAlign.ItemIndex = 0; break;
                case TAlignment.taCenter: CBAlign.ItemIndex = 1; break;
                case TAlignment.taRightJustify: CBAlign.ItemIndex = 2; break;
            }
            CBVisible.Checked = aTitle.Visible;
            CBAdjust.Checked = aTitle.AdjustFrame;
            CBCustPos.Checked = aTitle.CustomPosition;
            // The same save and restore guard is used while the three positions are set.
            bool bool1 = CreatingForm;
            CreatingForm = true;
            UDLeft.Position = (short )aTitle.Left;
            UDTop.Position = (short)aTitle.Top;
            UDMargin.Position = (short)aTitle.VertMargin;
            CreatingForm = bool1;
            // This runs after the flag is restored because it sets and restores the flag itself.
            EnableCustomPosition();
            AssigningText = true;
            MText.Lines = aTitle.Text;
            AssigningText = false;
            // The shape editor is refreshed last, with the same title.
            ITeeObject.RefreshControls(TheTitle);
        }

        [TIdentifier("CreateTitle")]
        public TFormTeeTitle(Component Owner, TCustomChart AChart, TChartTitle ATitle, [In] [DefaultParameterValue(CreateOption.None)] CreateOption _namedParams)
            : base(Owner)
        {
            // TheChart is what FormShow and CBTitlesChange compare against and pick titles from.
            TheChart = AChart;
            TheTitle = ATitle;
            AssigningText = false;
            // The shape editor exists from construction on, so SetTitleControls and
            // PageControlTitleChange can call it.
            ITeeObject = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControlTitle, TheTitle);
        }

        static TFormTeeTitle()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeEdiTitl.Units.TeeEdiTitl).TypeHandle);
        }
        
        /// <summary>
        /// Sets none of TheChart, TheTitle or ITeeObject, which most handlers use.
        /// </summary>
        public TFormTeeTitle(Component AOwner) : base(AOwner)
        {
        }
        
        [TIdentifier("CreateNew")]
        public TFormTeeTitle(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions _namedParams) : base(AOwner, Dummy, _namedParams)
        {
        }

        /// <summary>
        /// Only distinguishes the CreateTitle overload, and its single value is None.
        /// </summary>
        public enum CreateOption : byte
        {
            None = 0
        }
    }
}
