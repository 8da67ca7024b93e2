/*
 * Edits a chart shape (TheShape) through a tabbed form. The Format tab's controls write straight
 * into the shape's rounding, transparency, bevel and colour properties. The Text, Gradient, Shadow
 * and Image tabs get their sub-editors only the first time they are opened. RefreshControls loads
 * the controls from a shape and keeps the CreatingForm flag raised while doing so; the edit-box
 * handlers check that flag, so positioning their up-down controls does not write values back.
 * CreateForm either returns a free-standing form or embeds it borderless inside a parent.
 */
namespace TeeCustomShapeEditor {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    
    
    [TUnitNameAttribute("TeeCustomShapeEditor")]
    public partial class TFormTeeShape : TForm {
        
        public TPageControl PC1;
        
        public TTabSheet TabFormat;
        
        public TeCanvas.TButtonColor BBackColor;
        
        public TButton Button6;
        
        public TCheckBox CBTransparent;
        
        public TTabSheet TabGradient;
        
        public TTabSheet TabText;
        
        public TTabSheet TabShadow;
        
        public TLabel Label4;
        
        public TEdit EShadowTransp;
        
        public TUpDown UDShadowTransp;
        
        public TTabSheet TabImage;
        
        public TTabSheet TabSheet1;
        
        public TLabel Label2;
        
        public TLabel Label3;
        
        public TeCanvas.TComboFlat CBBevel;
        
        public TEdit EBevWidth;
        
        public TUpDown UDBevW;
        
        public TGroupBox GroupBox1;
        
        public TCheckBox CBRound;
        
        public TLabel Label1;
        
        public TEdit ERoundSize;
        
        public TUpDown UDRoundSize;
        
        public TeePenDlg.TButtonPen Button4;
        
        internal TeeEdiFont.TTeeFontEditor FFontEditor;
        
        internal TeeEdiGrad.TTeeGradientEditor FGradientEditor;
        
        internal TeeBackImage.TBackImageEditor FImageEditor;
        
        internal TeeShadowEditor.TTeeShadowEditor FShadowEditor;
        
        /// <summary>
        /// Raised during construction and by RefreshControls while it fills the controls. While it
        /// is true, the round-size, bevel-width and transparency change handlers do nothing.
        /// RefreshControls lowers it at its end, so until the first refresh those edits are
        /// ignored.
        /// </summary>
        internal bool CreatingForm = true;
        
        public void BColorClick(object Sender) {
            // Choosing a back colour implies an opaque shape, so the transparency box is cleared.
            this.CBTransparent.Checked = false;
        }
        
        public void CBRoundClick(object Sender) {
            if (this.CBRound.Checked) {
                this.TheShape.ShapeStyle = TeeProcs.TChartObjectShapeStyle.fosRoundRectangle;
            }
            else {
                this.TheShape.ShapeStyle = TeeProcs.TChartObjectShapeStyle.fosRectangle;
            }
            // Round size only matters for the rounded style, so its edit and up-down are enabled
            // exactly when the box is checked.
            this.UDRoundSize.Enabled = this.CBRound.Checked;
            this.ERoundSize.Enabled = this.UDRoundSize.Enabled;
        }
        
        public void BBrushClick(object Sender) {
            TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, this.TheShape.Brush);
        }
        
        public void FormShow(object Sender) {
            // Always opens on the Format tab; the other tabs fill themselves in PC1Change.
            this.PC1.ActivePage = this.TabFormat;
            // The form may be shown before a shape is assigned; in that case the controls keep
            // their designed values.
            if ((this.TheShape != null)) {
                this.RefreshControls(this.TheShape);
            }
            TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
        }
        
        public void FormCreate(object Sender) {
            this.CreatingForm = true;
            TeePenDlg.Units.TeePenDlg.PositionToCenter(this);
        }
        
        public void CBTransparentClick(object Sender) {
            this.TheShape.Transparent = this.CBTransparent.Checked;
        }
        
        public void CBBevelChange(object Sender) {
            // The item index is cast straight to TBevelCut, so the combo's items must stay in the
            // enumeration's order. The width controls are then enabled or disabled to match.
            this.TheShape.Bevel = ((TBevelCut)(this.CBBevel.ItemIndex));
            this.EnableBevel();
        }
        
        public void EBevWidthChange(object Sender) {
            if ((this.CreatingForm == false)) {
                // The value comes from the up-down's Position, not from the edit's text.
                this.TheShape.BevelWidth = ((TBevelWidth)(this.UDBevW.Position));
            }
        }
        
        public void EShadowTranspChange(object Sender) {
            if ((this.CreatingForm == false)) {
                // Position is cast through byte, so only its low eight bits reach the shape's
                // Transparency; for example, 50 stays 50.
                this.TheShape.Transparency = ((TeCanvas.TTeeTransparency)((byte)(this.UDShadowTransp.Position)));
            }
        }
        
        public void CBVisibleChecked(object Sender) {
            // Writes the sender's checked state, so any check box can be attached to this handler.
            this.TheShape.Visible = ((TCheckBox)(Sender)).Checked;
        }
        
        public void ERoundSizeChange(object Sender) {
            if ((this.CreatingForm == false)) {
                this.TheShape.RoundSize = System.Convert.ToInt32(this.UDRoundSize.Position);
            }
        }
        
        public void PC1Change(object Sender) {
            TPageControl APageControl = ((TPageControl)(Sender));
            // An empty page means its editor has not been inserted yet. Each sub-editor is
            // therefore built once, the first time its tab is activated; later visits find
            // controls on the page and do nothing.
            if ((APageControl.ActivePage.ControlCount == 0)) {
                if (object.Equals(APageControl.ActivePage, this.TabText)) {
                    this.FFontEditor = TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(this.TabText);
                    if ((this.TheShape != null)) {
                        this.FFontEditor.RefreshControls(this.TheShape.Font);
                    }
                }
                else {
                    if (object.Equals(APageControl.ActivePage, this.TabGradient)) {
                        if ((this.TheShape != null)) {
                            // The gradient editor needs the gradient at construction. With no
                            // shape, the tab stays empty and, still having no controls, is retried
                            // on the next visit.
                            this.FGradientEditor = new TeeEdiGrad.TTeeGradientEditor(null, this.TheShape.Gradient, TeeEdiGrad.TTeeGradientEditor.CreateOption.none);
                            TeePenDlg.Units.TeePenDlg.AddFormTo(this.FGradientEditor, this.TabGradient);
                        }
                    }
                    else {
                        if (object.Equals(APageControl.ActivePage, this.TabShadow)) {
                            // The shadow editor, like the font and image editors, is inserted even
                            // without a shape, and is filled from the shape only when one exists.
                            this.FShadowEditor = TeeShadowEditor.Units.TeeShadowEditor.InsertTeeShadowEditor(this.TabShadow);
                            if ((this.TheShape != null)) {
                                this.FShadowEditor.RefreshControls(this.TheShape.Shadow);
                            }
                        }
                        else {
                            if (object.Equals(APageControl.ActivePage, this.TabImage)) {
                                this.FImageEditor = TeeBackImage.Units.TeeBackImage.InsertImageEditor(this.TabImage);
                                if ((this.TheShape != null)) {
                                    this.FImageEditor.RefreshControls(this.TheShape.Picture);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        internal void EnableBevel() {
            bool B;
            // Only the first bevel value (ordinal 0) disables the width edit and up-down; any
            // other item enables them.
            B = ((int)(this.TheShape.Bevel) != 0);
            TeeProcs.Units.TeeProcs.EnableControls(B, new TControl[] { this.EBevWidth, this.UDBevW });
        }
        
        public TFormTeeShape(Component AOwner) : 
                base(AOwner) {
        }
        
        [TMethodAttribute(4u)]
        public static TFormTeeShape CreateForm(TFormTeeShape.ShapeKind Self, Component AOwner, TeeProcs.TTeeCustomShape AShape, [System.Runtime.InteropServices.DefaultParameterValue(null)] TWinControl AParent) {
            TFormTeeShape Result;
            Result = new TFormTeeShape(AOwner);
            Result.TheShape = AShape;
            if ((object.ReferenceEquals(AParent, null) == false)) {
                Result.BorderStyle = TFormBorderStyle.bsNone;
                Result.Parent = AParent;
                TeeProcs.Units.TeeProcs.TeeTranslateControl(Result);
                Result.Align = TAlign.alClient;
                Result.Show();
            }
            return Result;
        }
        
        /// <summary>
        /// Re-targets the form at AShape and copies its properties into the controls. CreatingForm
        /// is held true throughout, so the edit handlers ignore the position changes made here.
        /// </summary>
        public void RefreshControls(TeeProcs.TTeeCustomShape AShape) {
            this.CreatingForm = true;
            this.TheShape = AShape;
            TeeProcs.TTeeCustomShape APen = this.TheShape;
            this.CBRound.Checked = (APen.ShapeStyle == TeeProcs.TChartObjectShapeStyle.fosRoundRectangle);
            this.UDRoundSize.Position = ((System.Int16)(APen.RoundSize));
            this.CBTransparent.Checked = APen.Transparent;
            this.CBBevel.ItemIndex = ((System.SByte)(((int)(APen.Bevel))));
            this.UDBevW.Position = ((System.Int16)(APen.BevelWidth));
            this.UDShadowTransp.Position = ((System.Int16)(this.TheShape.Transparency));
            // Sub-editors exist only for tabs already visited. Those not yet built read the new
            // shape when PC1Change creates them.
            if ((object.ReferenceEquals(this.FGradientEditor, null) == false)) {
                this.FGradientEditor.RefreshGradient(APen.Gradient);
            }
            if ((object.ReferenceEquals(this.FFontEditor, null) == false)) {
                this.FFontEditor.RefreshControls(APen.Font);
            }
            if ((object.ReferenceEquals(this.FShadowEditor, null) == false)) {
                this.FShadowEditor.RefreshControls(APen.Shadow);
            }
            // The frame pen button and the colour button are linked to the live shape objects, so
            // they edit them directly rather than through a handler here.
            this.Button4.LinkPen(APen.Frame);
            if ((object.ReferenceEquals(this.FImageEditor, null) == false)) {
                this.FImageEditor.RefreshControls(APen.Picture);
            }
            this.BBackColor.LinkProperty(this.TheShape, "Color");
            // Runs after the bevel combo is set, so the width controls match the loaded bevel.
            this.EnableBevel();
            this.CreatingForm = false;
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TFormTeeShape(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
                base(AOwner, Dummy, Options) {
        }
    }
}
