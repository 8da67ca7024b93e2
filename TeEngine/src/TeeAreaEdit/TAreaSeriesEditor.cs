/*
 * Edits an area series that arrives through Tag. FormShow copies the series' settings into the
 * controls and links the pen and color buttons to the series. On the first show it also inserts a
 * pointer editor into Parent, and a gradient editor when Parent is set. Every control handler
 * writes its value straight back to the series, and some handlers only do so while the form is
 * Showing. FormDestroy frees the pointer form.
 */
namespace TeeAreaEdit
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using Series;
	using TeePoEdi;
	using TeePoEdi.Units;
	using Borland.Delphi.Classes;
	using TeeBrushDlg;
	using TeeBrushDlg.Units;
	using TeeConst;
	using TeeConst.Units;
	using TeeShadowEditor;
	using TeeEdiSeri;
	using TeeEdiGrad;
	using TeeProcs;
	using TeeProcs.Units;
	using Borland.Vcl.Units;

	[TUnitName("TeeAreaEdit")]
	public partial class TAreaSeriesEditor : TForm
	{
		/// <summary>
		/// GetAreaColor compares AreaColor with this value to decide whether the color button shows
		/// SeriesColor instead.
		/// </summary>
		internal const TColor clTeeColor=(TColor)0x20000000;
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TTabSheet TabSheet2;
		public TRadioGroup RGMultiArea;
		public TGroupBox GroupBox3;
		public TLabel Label1;
		public TCheckBox CBUseOrigin;
		public TEdit EOrigin;
		public TUpDown UDOrigin;
		public TGroupBox GroupBox2;
		public TCheckBox CBStairs;
		public TButtonPen BAreaLinesPen;
		public TButtonPen BAreaLinePen;
		public TCheckBox CBInvStairs;
		public TButton BPattern;
		public TButton Button1;
		public TGroupBox GroupBox5;
		public TEdit ETransp;
		public TUpDown UDTransp;
		public TCheckBox CBDark3D;
		public TGroupBox GroupBox1;
		public TCheckBox CBColorEach;
		public TButtonColor BAreaColor;
		public TGroupBox GroupBox4;
		public TComboFlat CBNulls;
		public TGroupBox GroupBox6;
		public TEdit EGroup;
		public TUpDown UDGroup;
		/// <summary>
		/// Created on the first FormShow and reused on later shows; FormDestroy frees it.
		/// </summary>
		internal TCustomForm PointerForm=null;
		/// <summary>
		/// Inserted into Parent once, on the first show where Parent is not null.
		/// </summary>
		internal TCustomForm FGradientForm=null;
		public void FormShow(object Sender)
		{
			// If Tag holds anything other than a TAreaSeries, Area becomes null and none of the
			// controls are filled.
			Area=Tag as TAreaSeries;
			if(Area!=null)
			{
				// The radio items follow the enum ordinals, so the item order must match
				// TMultiArea.
				RGMultiArea.ItemIndex=(sbyte)((byte)(Area.MultiArea));
				CBColorEach.Checked=Area.ColorEachPoint;
				CBStairs.Checked=Area.Stairs;
				CBInvStairs.Checked=Area.InvertedStairs;
				// Inverted stairs can only be changed while stairs are on; CBStairsClick keeps
				// this in step.
				CBInvStairs.Enabled=Area.Stairs;
				CBUseOrigin.Checked=Area.UseYOrigin;
				// The up-down holds whole numbers, so a fractional origin is rounded for display
				// (2.6 shows as 3).
				UDOrigin.Position=(short)((long)System.Math.Round(Area.YOrigin));
				BAreaLinesPen.LinkPen(Area.AreaLinesPen);
				BAreaLinePen.LinkPen(Area.LinePen);
				UDTransp.Position=(short)((byte)(Area.Transparency));
				CBNulls.ItemIndex=(sbyte)((byte)(Area.TreatNulls));
				CBDark3D.Checked=Area.Dark3D;
				UDGroup.Position=(short)Area.StackGroup;
				// The callback is set before LinkProperty so the button paints the effective area
				// color from GetAreaColor.
				BAreaColor.GetColorProc=new TeCanvas.TButtonGetColorProc(GetAreaColor);
				BAreaColor.LinkProperty(Area,"SeriesColor");
				BAreaColor.Enabled=!Area.ColorEachPoint;
				this.EnableOrigin();
				// The stack group controls are enabled only when the series uses a multi-area mode
				// other than maNone.
				TeeProcs.EnableControls((byte)(Area.MultiArea)!=(byte)(TMultiArea.maNone),new TControl[]{EGroup,UDGroup});
				if(PointerForm==null)
				{
					PointerForm=TeePoEdi.TeeInsertPointerForm(Parent,Area.Pointer,TeeConst.TeeMsg_GalleryPoint);
				}
				if(FGradientForm==null && Parent!=null)
				{
					// Adds the gradient editor as page 2 and hides its Panel1.
					FGradientForm=TFormTeeSeries.InsertSeriesForm(TFormTeeSeries.TeeSeriesFormInfo.chk,Parent,TTeeGradientEditor.GradientEditorHandle.cgi,2,TeeConst.TeeMsg_Gradient,Area.Gradient);
					((TTeeGradientEditor)FGradientForm).Panel1.Hide();
				}
			}
		}
		public void RGMultiAreaClick(object Sender)
		{
			// The selected item index is cast to TMultiArea, and the group controls are re-enabled
			// to match.
			Area.MultiArea=(TMultiArea)((byte)(RGMultiArea.ItemIndex));
			TeeProcs.EnableControls((byte)(Area.MultiArea)!=(byte)(TMultiArea.maNone),new TControl[]{EGroup,UDGroup});
		}
		public void CBColorEachClick(object Sender)
		{
			Area.ColorEachPoint=CBColorEach.Checked;
			BAreaColor.Enabled=!Area.ColorEachPoint;
		}
		public void CBStairsClick(object Sender)
		{
			Area.Stairs=CBStairs.Checked;
			CBInvStairs.Enabled=Area.Stairs;
		}
		public void CBInvStairsClick(object Sender)
		{
			Area.InvertedStairs=CBInvStairs.Checked;
		}
		public void CBUseOriginClick(object Sender)
		{
			Area.UseYOrigin=CBUseOrigin.Checked;
			this.EnableOrigin();
		}
		/// <summary>
		/// Keeps the origin edit and its up-down both enabled or both disabled, following the
		/// checkbox.
		/// </summary>
		internal void EnableOrigin()
		{
			EOrigin.Enabled=CBUseOrigin.Checked;
			UDOrigin.Enabled=EOrigin.Enabled;
		}
		public void EOriginChange(object Sender)
		{
			if(Showing && Area!=null)
			{
				// Position is an integer, so the origin can only be set to whole values from here.
				Area.YOrigin=UDOrigin.Position;
			}
		}
		public void FormCreate(object Sender)
		{
			Align=TAlign.alClient;
			BorderStyle=TFormBorderStyle.bsDialog;
		}
		public void BPatternClick(object Sender)
		{
			TeeBrushDlg.EditChartBrush(this,Area.AreaChartBrush);
		}
		public void Button1Click(object Sender)
		{
			TeeBrushDlg.EditChartBrush(this,Area.Brush);
		}
		public void ETranspChange(object Sender)
		{
			if(Showing)
			{
				// Runs only while Showing, and casts the up-down position through byte into the
				// transparency type.
				Area.Transparency=(TTeeTransparency)((byte)(UDTransp.Position));
			}
		}
		public void FormDestroy(object Sender)
		{
			// FreeAndNil takes a ref object, so the field goes through a temporary and is read
			// back, which leaves it null.
			object TempPointerForm=PointerForm;
			SysUtils.FreeAndNil(ref TempPointerForm);
			PointerForm=TempPointerForm as TCustomForm;
		}
		/// <summary>
		/// Returns SeriesColor when AreaColor holds clTeeColor; otherwise it returns AreaColor
		/// itself.
		/// </summary>
		internal TColor GetAreaColor()
		{
			TColor Result=default(TColor);
			TAreaSeries A=null;
			A=Area;
			if(A.AreaColor==clTeeColor)
			{
				Result=A.SeriesColor;
			}
			else
			{
				Result=A.AreaColor;
			}
			return Result;
		}
		public void CBNullsChange(object Sender)
		{
			Area.TreatNulls=(TTreatNullsStyle)((byte)(CBNulls.ItemIndex));
		}
		public void CBDark3DClick(object Sender)
		{
			Area.Dark3D=CBDark3D.Checked;
		}
		public void EGroupChange(object Sender)
		{
			if(Showing && Area!=null)
			{
				Area.StackGroup=UDGroup.Position;
			}
		}
		public TAreaSeriesEditor(Component AOwner):base(AOwner)
		{
		}
		[TIdentifier("CreateNew")] public TAreaSeriesEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options):base(AOwner,Dummy,Options)
		{
		}
		static TAreaSeriesEditor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeAreaEdit.Units.TeeAreaEdit).TypeHandle);
		}
	}
}
