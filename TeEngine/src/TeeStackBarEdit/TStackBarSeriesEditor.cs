/*
 * Edits the stacking settings of a bar series that arrives through Tag: the Y origin, the
 * multi-bar mode and the stack group. It uses the same CreatingForm guard as the main bar editor,
 * set in FormCreate and cleared after FormShow, so filling the controls does not write back to the
 * series. The origin is typed as free text and parsed on each change.
 */
namespace TeeStackBarEdit
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Classes;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeePenDlg;
	using Series;
	using TeeConst;
	using TeeEdiSeri;
	using Borland.Vcl.Units;

	[TUnitName("TeeStackBarEdit")]
	public partial class TStackBarSeriesEditor : TForm
	{
		public TCheckBox CBYOrigin;
		public TEdit EYOrigin;
		public TRadioGroup RGMultiBar;
		public TLabel Label1;
		public TEdit EGroup;
		public TUpDown UDGroup;
		/// <summary>
		/// Blocks writes to the series until FormShow has filled the controls.
		/// </summary>
		internal bool CreatingForm=false;
		public void FormShow(object Sender)
		{
			Bar=Tag as TCustomBarSeries;
			if(Bar!=null)
			{
				CBYOrigin.Checked=Bar.UseYOrigin;
				// The origin is shown as text so fractional values survive, unlike an up-down.
				EYOrigin.Text=SysUtils.FloatToStr(Bar.YOrigin);
				EYOrigin.Enabled=Bar.UseYOrigin;
				RGMultiBar.ItemIndex=(sbyte)((byte)(Bar.MultiBar));
				UDGroup.Position=(short)Bar.StackGroup;
				EnableGroup();
			}
			CreatingForm=false;
		}
		public void CBYOriginClick(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.UseYOrigin=CBYOrigin.Checked;
				EYOrigin.Enabled=Bar.UseYOrigin;
				if(EYOrigin.Enabled)
				{
					// Moves focus to the origin edit once it becomes enabled, so the value can be
					// typed at once.
					EYOrigin.SetFocus();
				}
			}
		}
		public void EYOriginChange(object Sender)
		{
			if(!CreatingForm)
			{
				var Temp=Bar;
				// Text that does not parse, such as an empty box or "abc", keeps the current
				// YOrigin.
				Temp.YOrigin=SysUtils.StrToFloatDef(EYOrigin.Text,Temp.YOrigin);
			}
		}
		public void RGMultiBarClick(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.MultiBar=(TMultiBar)((byte)(RGMultiBar.ItemIndex));
				this.EnableGroup();
			}
		}
		public void FormCreate(object Sender)
		{
			CreatingForm=true;
			Align=TAlign.alClient;
		}
		public void EGroupChange(object Sender)
		{
			if(!CreatingForm)
			{
				Bar.StackGroup=UDGroup.Position;
			}
		}
		internal void EnableGroup()
		{
			// Stack groups only matter for mbStacked and mbStacked100, so the group controls are
			// enabled just for those two modes.
			UDGroup.Enabled=Bar.MultiBar==TMultiBar.mbStacked || Bar.MultiBar==TMultiBar.mbStacked100;
			EGroup.Enabled=UDGroup.Enabled;
		}
		public TStackBarSeriesEditor(Component AOwner):base(AOwner)
		{
		}
		[TIdentifier("CreateNew")] public TStackBarSeriesEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options):base(AOwner,Dummy,Options)
		{
		}
		static TStackBarSeriesEditor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeStackBarEdit.Units.TeeStackBarEdit).TypeHandle);
		}
	}
}
