/*
 * Edits a magnify tool in a dialog whose target arrives through the form's Tag. FormShow copies
 * follow-mouse, zoom percent, border pen, circle, drag, resize, wheel zoom and cursor into the
 * controls, and each handler writes one value back to the tool. FormShow also builds an annotation
 * tool editor and loads it with the same tool. It then moves that editor's position and size tabs
 * into this form's page control, so the annotation settings appear as extra pages here.
 * FormDestroy frees that editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace TeeMagnifyTool
{
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.DesignEditors;
	using TeeProcs;
	using Math = System.Math;
	using TeePenDlg;
	using TeCanvas;
	using System.Runtime.CompilerServices;
	using TeeToolEdit;
	using Borland.Vcl.Units;
	using TeeAnnToolEdit;

	[Borland.Delphi.TUnitNameAttribute("TeeMagnifyTool")]
	public partial class TMagnifyToolEditor : TForm
	{
		static TMagnifyToolEditor()
		{
			// Forces the unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeMagnifyTool.Units.TeeMagnifyTool).TypeHandle);
		}
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TCheckBox CBFollow;
		public TGroupBox GroupBox1;
		public TLabel Label3;
		public TLabel Label5;
		public TLabel Label6;
		public TLabel Label7;
		public TTrackBar TBFactor;
		public TButtonPen BBorder;
		public TCheckBox CBCircled;
		public TLabel Label9;
		public TComboFlat CBCursor;
		public TCheckBox CBDrag;
		public TCheckBox CBResize;
		public TLabel Label1;
		public TEdit Edit1;
		public TUpDown UDWheel;
		public TLabel Label2;
		/// <summary>
		/// True from FormCreate until the end of FormShow.
		/// </summary>
		internal bool CreatingForm;
		/// <summary>
		/// Created with no owner in FormShow, so FormDestroy frees it; meanwhile two of its tab
		/// sheets live in PageControl1.
		/// </summary>
		internal TAnnotationToolEdit IAnnEditor;
		
		public void CBFollowClick(object Sender)
		{
			Zoom.FollowMouse = CBFollow.Checked;
		}
		
		public void FormCreate(object Sender)
		{
			CreatingForm = true;
		}
		
		public void FormShow(object Sender)
		{
			Zoom = ((TMagnifyTool)(base.Tag as TMagnifyTool));
			if (Zoom != null)
			{
				TMagnifyTool z = Zoom;
				CBFollow.Checked = z.FollowMouse;
				// The percent is rounded to the track bar's whole steps, e.g. 150.6 becomes 151.
				TBFactor.Position = ((int)Math.Round(z.Percent));
				BBorder.LinkPen(z.Pen);
				CBCircled.Checked = z.Circled;
				CBDrag.Checked = z.AllowDrag;
				CBResize.Checked = z.AllowResize;
				UDWheel.Position = ((short)z.WheelZoom);
				TeePenDlg.Units.TeePenDlg.TeeFillCursors(CBCursor, z.Cursor);
				IAnnEditor = new TAnnotationToolEdit(null);
				IAnnEditor.RefreshControls(Zoom);
				// Auto-size is hidden because only the annotation editor's position and size pages
				// are borrowed, by reparenting them to PageControl1.
				IAnnEditor.CBAutoSize.Hide();
				IAnnEditor.TabPosition.PageControl = PageControl1;
				IAnnEditor.TabSize.PageControl = PageControl1;
				TeeProcs.Units.TeeProcs.TeeTranslateControl(IAnnEditor);
			}
			CreatingForm = false;
		}
		
		public void TBFactorChange(object Sender)
		{
			Zoom.Percent = TBFactor.Position;
		}
		
		public void CBCircledClick(object Sender)
		{
			Zoom.Circled = CBCircled.Checked;
		}
		
		public void FormDestroy(object Sender)
		{
			object oldEditor = IAnnEditor;
			try {
				// FreeAndNil takes a ref object, so the field passes through a local and gets the
				// result back in finally, leaving it null.
				SysUtils.FreeAndNil(ref oldEditor);
			} finally {
				IAnnEditor = (oldEditor is TAnnotationToolEdit ? ((TAnnotationToolEdit)oldEditor) : null);
			}
		}
		
		public void CBCursorChange(object Sender)
		{
			TMagnifyTool z = Zoom;
			// The chosen combo item is turned back into a cursor, with the tool's current cursor
			// passed in as well.
			z.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(z.Cursor, CBCursor.CurrentItem());
		}
		
		public void CBDragClick(object Sender)
		{
			Zoom.AllowDrag = CBDrag.Checked;
		}
		
		public void CBResizeClick(object Sender)
		{
			Zoom.AllowResize = CBResize.Checked;
		}
		
		public void Edit1Change(object Sender)
		{
			// The wheel zoom value is written back only while the form is showing.
			if (base.Showing)
				Zoom.WheelZoom = UDWheel.Position;
		}
		
		public TMagnifyToolEditor(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TMagnifyToolEditor(global::System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [DefaultParameterValue(TCustomForm.CreateOptions.ftDefault)] [In] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
