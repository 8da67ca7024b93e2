/*
 * Edits a 3D text tool. FormShow takes the tool from Tag, embeds a font editor in the font tab,
 * and loads position, text and rotation into the controls. Each handler then writes its control
 * back to the tool. The up-downs set Position X, Y and Z, the memo sets Text, and the three track
 * bars set Rotation X, Y and Z while updating their labels.
 */
namespace TeeText3D {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using Borland.Vcl;
	using TeeProcs;
	using Borland.Delphi;
	using TeCanvas;
	using TeeStringsEditor;
	using TeeEdiFont;
	using TeeBrushDlg;
	using TeeText3D;
	using TeePenDlg;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("TeeText3D")]
	public partial class TText3DEditor : TForm {
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TTabSheet TabFont;
		public TLabel Label1;
		public TMemo MemoText;
		public TTabSheet TabSheet3;
		public TLabel Label4;
		public TLabel Label5;
		public TEdit ECustLeft;
		public TUpDown UDLeft;
		public TEdit ECustTop;
		public TUpDown UDTop;
		public TButton Button1;
		public TLabel Label2;
		public TEdit Edit1;
		public TUpDown UDZ;
		public TButton Button2;
		public TTabSheet TabSheet2;
		public TLabel Label3;
		public TTrackBar TBRotation;
		public TLabel LRotation;
		public TLabel Label6;
		public TTrackBar TBElevation;
		public TLabel LElevation;
		public TLabel Label7;
		public TTrackBar TBTilt;
		public TLabel LTilt;
		public void ECustLeftChange(Object Sender) {
			// Position edits are ignored while the form is not showing.
			if (Showing) {
				Tool.Position.X = UDLeft.Position;
			}
		}
		public void ECustTopChange(Object Sender) {
			if (Showing) {
				Tool.Position.Y = UDTop.Position;
			}
		}
		public void MemoTextChange(Object Sender) {
			// Every '\n' in the memo's joined lines is replaced with '\0' before the text is
			// stored.
			Tool.Text = TeeProcs.Units.TeeProcs.ReplaceChar(MemoText.Lines.Text, '\n', '\0');
		}
		public void FormShow(Object Sender) {
			Tool = Tag as TText3DTool;
			if (Tool != null) {
				TText3DTool tl = Tool;
				TeeEdiFont.Units.TeeEdiFont.InsertTeeFontEditor(TabFont).RefreshControls(tl.Font);
				// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4, before the
				// cast to short.
				UDLeft.Position = (short)Math.Round(tl.Position.X);
				UDTop.Position = (short)Math.Round(tl.Position.Y);
				UDZ.Position = (short)Math.Round(tl.Position.Z);
				MemoText.Text = tl.Text;
				// Rotation X, Y and Z map to the rotation, elevation and tilt track bars, matching
				// the three change handlers below.
				TBRotation.Position = (int)Math.Round(tl.Rotation.X);
				TBElevation.Position = (int)Math.Round(tl.Rotation.Y);
				TBTilt.Position = (int)Math.Round(tl.Rotation.Z);
			}
		}
		public void Button1Click(Object Sender) {
			TeeBrushDlg.Units.TeeBrushDlg.EditChartBrush(this, Tool.Brush);
		}
		public void Edit1Change(Object Sender) {
			if (Showing) {
				Tool.Position.Z = UDZ.Position;
			}
		}
		public void Button2Click(Object Sender) {
			// Edits the memo's lines in a strings dialog.
			TeeStringsEditor.Units.TeeStringsEditor.TeeEditStrings(this, MemoText.Lines, false);
		}
		public void TBRotationChange(Object Sender) {
			// Track bar positions are whole numbers, so rotations set here are always integral
			// values.
			Tool.Rotation.X = TBRotation.Position;
			LRotation.Caption = Borland.Vcl.Units.SysUtils.IntToStr(TBRotation.Position);
		}
		public void TBElevationChange(Object Sender) {
			Tool.Rotation.Y = TBElevation.Position;
			LElevation.Caption = Borland.Vcl.Units.SysUtils.IntToStr(TBElevation.Position);
		}
		public void TBTiltChange(Object Sender) {
			Tool.Rotation.Z = TBTilt.Position;
			LTilt.Caption = Borland.Vcl.Units.SysUtils.IntToStr(TBTilt.Position);
		}
		static TText3DEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeText3D.Units.TeeText3D).TypeHandle);
		}
		public TText3DEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TText3DEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
	}
} // TeeText3D
