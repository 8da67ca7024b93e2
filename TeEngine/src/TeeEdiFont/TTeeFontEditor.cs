/*
 * Edits a TTeeFont, either embedded or as a dialog with an OK/Cancel panel. FormCreate hides that
 * panel and shrinks the form. When the panel is visible at show time, FormShow copies the font
 * into Backup, so Button2Click can restore it. RefreshControls binds TheFont and fills the
 * controls, and each control handler then writes its single property straight into TheFont.
 * Shadow, gradient and picture sub-editors are created the first time their tab is selected, and
 * RefreshControls re-points whichever already exist.
 */
namespace TeeEdiFont {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    
    
    [TUnitNameAttribute("TeeEdiFont")]
    public class TTeeFontEditor : TForm {
        
        public TPanel PanelButtons;
        
        public TButton Button1;
        
        public TButton Button2;
        
        public TPageControl PageControl1;
        
        public TTabSheet TabSheet1;
        
        public TTabSheet TabSheet2;
        
        public TButton Button3;
        
        public TLabel Label1;
        
        public TEdit ESize;
        
        public TUpDown UDSize;
        
        public TGroupBox GroupBox1;
        
        public TCheckBox CBItalic;
        
        public TCheckBox CBBold;
        
        public TCheckBox CBStrike;
        
        public TCheckBox CBUnder;
        
        public TeCanvas.TButtonColor BColor;
        
        public TLabel Label2;
        
        public TEdit EInter;
        
        public TUpDown UDInter;
        
        public TeePenDlg.TButtonPen BOutline;
        
        public TCheckBox CBOutGrad;
        
        public TTabSheet TabShadow;
        
        public TTabSheet TabGradient;
        
        public TLabel Label3;
        
        public TeCanvas.TComboFlat CBName;
        
        public TTabSheet TabPicture;
        
        internal TeCanvas.TTeeFont Backup;
        
        internal TeCanvas.TTeeFont TheFont;
        
        internal TeeEdiGrad.TTeeGradientEditor FGradientEditor;
        
        internal TeeBackImage.TBackImageEditor FPicEditor;
        
        internal TeeShadowEditor.TTeeShadowEditor FShadowEditor;
        
        public void BFontClick(object Sender) {
            // The dialog may change several font properties at once, so the colour button is
            // repainted and the size, style and name controls are re-read afterwards.
            TeeBrushDlg.Units.TeeBrushDlg.EditTeeFont(this, this.TheFont);
            this.BColor.Repaint();
            this.RefreshBasicProps();
        }
        
        public void FormShow(object Sender) {
            // Translation runs while no backup exists. With the button panel hidden, that is every
            // show; with it visible, only the first show, since that show then creates Backup.
            if ((object.ReferenceEquals(this.Backup, null) != false)) {
                TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
            }
            // The name list is filled once, from the screen's installed fonts plus any names added
            // by the optional TeeAddFontNames hook.
            if ((this.CBName.Items.Count == 0)) {
                this.CBName.Items = Borland.Vcl.Units.Forms.Screen.Fonts;
                if ((TeeEdiFont.Units.TeeEdiFont.TeeAddFontNames != null)) {
                    TeeEdiFont.Units.TeeEdiFont.TeeAddFontNames(this.CBName.Items);
                }
            }
            if ((object.ReferenceEquals(this.TheFont, null) == false)) {
                this.RefreshControls(this.TheFont);
                // A snapshot is taken only when the button panel is visible; otherwise Backup
                // stays nil and Button2Click does nothing. On later shows the same Backup object
                // is reused and overwritten through Assign.
                if (this.PanelButtons.Visible) {
                    if ((object.ReferenceEquals(this.Backup, null) != false)) {
                        this.Backup = new TeCanvas.TTeeFont(null);
                    }
                    this.Backup.Assign(this.TheFont);
                }
            }
        }
        
        public void EInterChange(object Sender) {
            // Guarded so that setting UDInter from RefreshControls while the form is not on screen
            // does not write back. TheFont may also still be unset at that point.
            if ((this.Showing && (object.ReferenceEquals(this.TheFont, null) == false))) {
                this.TheFont.InterCharSize = this.UDInter.Position;
            }
        }
        
        public void CBOutGradClick(object Sender) {
            this.TheFont.Gradient.Outline = this.CBOutGrad.Checked;
        }
        
        public void FormCreate(object Sender) {
            this.PanelButtons.Hide();
            // Hidden by default, and the form loses the panel's height so no blank strip remains.
            // A caller wanting OK/Cancel must show the panel again.
            this.Height = (this.Height - this.PanelButtons.Height);
        }
        
        public void Button2Click(object Sender) {
            if ((object.ReferenceEquals(this.Backup, null) == false)) {
                // Cancel path: copies the snapshot back into the edited font, undoing changes the
                // handlers already made live.
                this.TheFont.Assign(this.Backup);
            }
        }
        
        public void FormDestroy(object Sender) {
            this.Backup.Free();
        }
        
        public void ESizeChange(object Sender) {
            if (this.Showing) {
                // Requires TheFont to be bound whenever the form is showing.
                this.TheFont.Size = System.Convert.ToInt32(this.UDSize.Position);
            }
        }
        
        public void CBItalicClick(object Sender) {
            this.CheckStyle(this.CBItalic, TFontStyle.fsItalic);
        }
        
        public void CBBoldClick(object Sender) {
            this.CheckStyle(this.CBBold, TFontStyle.fsBold);
        }
        
        public void CBStrikeClick(object Sender) {
            this.CheckStyle(this.CBStrike, TFontStyle.fsStrikeOut);
        }
        
        public void CBUnderClick(object Sender) {
            this.CheckStyle(this.CBUnder, TFontStyle.fsUnderline);
        }
        
        public void CBNameChange(object Sender) {
            this.TheFont.Name = this.CBName.CurrentItem();
        }
        
        public void PageControl1Change(object Sender) {
            // Each sub-editor is created once, on the first selection of its tab, and kept in its
            // field so later selections skip it; RefreshControls refreshes it afterwards.
            if ((object.Equals(this.PageControl1.ActivePage, this.TabShadow) && (object.ReferenceEquals(this.FShadowEditor, null) != false))) {
                this.FShadowEditor = TeeShadowEditor.Units.TeeShadowEditor.InsertTeeShadowEditor(this.TabShadow);
                if ((object.ReferenceEquals(this.TheFont, null) == false)) {
                    this.FShadowEditor.RefreshControls(this.TheFont.Shadow);
                }
            }
            else {
                if ((object.Equals(this.PageControl1.ActivePage, this.TabGradient) && (object.ReferenceEquals(this.FGradientEditor, null) != false))) {
                    // Without a font the gradient editor is not built and its field stays nil, so
                    // the next visit to the tab tries again.
                    if ((object.ReferenceEquals(this.TheFont, null) == false)) {
                        this.FGradientEditor = new TeeEdiGrad.TTeeGradientEditor(this, this.TheFont.Gradient, TeeEdiGrad.TTeeGradientEditor.CreateOption.none);
                        TeePenDlg.Units.TeePenDlg.AddFormTo(this.FGradientEditor, this.TabGradient);
                    }
                }
                else {
                    if ((object.Equals(this.PageControl1.ActivePage, this.TabPicture) && (object.ReferenceEquals(this.FPicEditor, null) != false))) {
                        this.FPicEditor = TeeBackImage.Units.TeeBackImage.InsertImageEditor(this.TabPicture);
                        // RGBitmap and GBPosition are hidden here, leaving the rest of the image
                        // editor for the font's picture.
                        this.FPicEditor.RGBitmap.Hide();
                        this.FPicEditor.GBPosition.Hide();
                        if ((object.ReferenceEquals(this.TheFont, null) == false)) {
                            this.FPicEditor.RefreshControls(this.TheFont.Picture);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds or removes one style bit; the mask is 1 shifted by the style's ordinal. For
        /// fsItalic (ordinal 1) the mask is 2: checking ORs in 2, and unchecking ANDs with the byte
        /// 0xFD. That leaves bold (1), underline (4) and strikeout (8) unchanged.
        /// </summary>
        internal void CheckStyle(TCheckBox Check, TFontStyle Value) {
            if (Check.Checked) {
                this.TheFont.Style = (this.TheFont.Style | ((TFontStyles)((byte)(1 << ((int)(Value))))));
            }
            else {
                this.TheFont.Style = (this.TheFont.Style & ((TFontStyles)((byte)(~(1 << ((int)(Value)))))));
            }
        }
        
        internal void RefreshBasicProps() {
            TeCanvas.TTeeFont APen = this.TheFont;
            this.UDSize.Position = ((System.Int16)(APen.Size));
            this.CBItalic.Checked = ((((int)(APen.Style) & 2) > 0));
            this.CBBold.Checked = ((((int)(APen.Style) & 1) > 0));
            this.CBStrike.Checked = ((((int)(APen.Style) & 8) > 0));
            this.CBUnder.Checked = ((((int)(APen.Style) & 4) > 0));
            // IndexOf returns -1 for a name not in the list, which leaves the combo with no
            // selection.
            this.CBName.ItemIndex = this.CBName.Items.IndexOf(APen.Name);
        }
        
        /// <summary>
        /// Binds AFont as TheFont before anything reads it. The colour and outline buttons are
        /// linked to the live font objects and edit them directly.
        /// </summary>
        public void RefreshControls(TeCanvas.TTeeFont AFont) {
            this.TheFont = AFont;
            this.BColor.LinkProperty(this.TheFont, "Color");
            this.RefreshBasicProps();
            TeCanvas.TTeeFont APen = this.TheFont;
            this.UDInter.Position = ((System.Int16)(APen.InterCharSize));
            this.BOutline.LinkPen(APen.OutLine);
            this.CBOutGrad.Checked = APen.Gradient.Outline;
            // Only editors already created by PageControl1Change are refreshed; the others read
            // TheFont when first built.
            if ((object.ReferenceEquals(this.FGradientEditor, null) == false)) {
                this.FGradientEditor.RefreshGradient(this.TheFont.Gradient);
            }
            if ((object.ReferenceEquals(this.FShadowEditor, null) == false)) {
                this.FShadowEditor.RefreshControls(this.TheFont.Shadow);
            }
            if ((object.ReferenceEquals(this.FPicEditor, null) == false)) {
                this.FPicEditor.RefreshControls(this.TheFont.Picture);
            }
        }
        
        public TTeeFontEditor(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TTeeFontEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
                base(AOwner, Dummy, Options) {
        }
    }
}
