/*
 * Edits a fader tool in a dialog. The tool arrives through the form's Tag, and FormShow copies its
 * speed, color, style and initial delay into the controls. Each control handler then writes its
 * value straight back to the tool. While the form is open it takes over the tool's OnStop event,
 * so the Start and Reset buttons come back on when the fade ends; FormDestroy puts the saved
 * handler back.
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

namespace TeeFaderTool
{
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.DesignEditors;
	using TeeProcs;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	using Math = System.Math;
	using TeCanvas;

	[Borland.Delphi.TUnitNameAttribute("TeeFaderTool")]
	public partial class TFaderEditor : TForm
	{
		static TFaderEditor()
		{
			// Forces the unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(TeeFaderTool.Units.TeeFaderTool).TypeHandle);
		}
		public TLabel Label1;
		public TLabel Label2;
		public TLabel Label3;
		public TButton BStart;
		public TButton BReset;
		public TScrollBar SBSpeed;
		public TButtonColor ButtonColor1;
		public TRadioGroup RGStyle;
		public TEdit Edit1;
		public TUpDown UDDelay;
		/// <summary>
		/// OnStop handler the tool had before FormShow replaced it; FormDestroy restores it.
		/// </summary>
		internal TNotifyEvent OldOnStop;
		public void FormShow(object Sender)
		{
			Tool = ((TFaderTool)(base.Tag as TFaderTool));
			if (Tool != null)
			{
				TFaderTool f = Tool;
				OldOnStop = f.get_OnStop();
				f.set_OnStop(new TNotifyEvent(FaderStop));
				// The scroll bar holds tenths of speed: a speed of 2.5 shows as position 25, and
				// SBSpeedChange multiplies the position by 0.1 to get back to 2.5.
				SBSpeed.Position = ((int)Math.Round(f.Speed * 10));
				ButtonColor1.LinkProperty(Tool, "Color");
				// The style's ordinal is used as the radio index, so the radio items must follow
				// the enum order.
				RGStyle.ItemIndex = ((sbyte)((byte)f.Style));
				UDDelay.Position = ((short)f.InitialDelay);
				SetLabelSpeed();
			}
		}
		
		public void FormDestroy(object Sender)
		{
			if (Tool != null)
				Tool.set_OnStop(OldOnStop);
		}
		
		public void BStartClick(object Sender)
		{
			// Both buttons stay off until FaderStop runs from the tool's OnStop event.
			BStart.Enabled = false;
			BReset.Enabled = false;
			Tool.Start();
		}
		
		public void SBSpeedChange(object Sender)
		{
			Tool.Speed = SBSpeed.Position * 0.1;
			SetLabelSpeed();
		}
		
		internal void FaderStop(object Sender)
		{
			BStart.Enabled = true;
			BReset.Enabled = true;
		}
		
		internal void SetLabelSpeed()
		{
			Label2.Caption = SysUtils.FormatFloat("#.0", Tool.Speed);
		}
		
		public void RGStyleClick(object Sender)
		{
			Tool.Style = ((TFaderStyle)((byte)RGStyle.ItemIndex));
		}
		
		public void Edit1Change(object Sender)
		{
			// The delay reaches the tool only while the form is showing.
			if (base.Showing)
				Tool.InitialDelay = UDDelay.Position;
		}
		
		public void BResetClick(object Sender)
		{
			Tool.Repaint();
		}
		
		public TFaderEditor(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TFaderEditor(global::System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [DefaultParameterValue(TCustomForm.CreateOptions.ftDefault)] [In] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}
