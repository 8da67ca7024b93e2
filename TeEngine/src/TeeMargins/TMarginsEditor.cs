/*
 * Edits a margins object passed in through the form's Tag. FormShow takes it from Tag, and
 * RefreshControls copies its units and four sides into the radio group and the up-down controls.
 * After that, each edit change writes its up-down position to the matching side, and a radio click
 * sets the units, so edits take effect at once. The side handlers write only while the form is
 * showing, so changes made before it is visible leave the margins untouched.
 */
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeMargins
{
using TeeMargins.Units;

	/// <summary>
	/// Summary description for TeeMargins.
	/// </summary>
	[TUnitName("TeeMargins")]
	public partial class TMarginsEditor : Borland.Vcl.TForm
	{
		#region Public Fields
		public Borland.Vcl.TRadioGroup RGUnits;
		public Borland.Vcl.TLabel Label1;
		public Borland.Vcl.TEdit ELeft;
		public Borland.Vcl.TUpDown UDLeft;
		public Borland.Vcl.TLabel Label2;
		public Borland.Vcl.TEdit ETop;
		public Borland.Vcl.TUpDown UDTop;
		public Borland.Vcl.TLabel Label3;
		public Borland.Vcl.TEdit ERight;
		public Borland.Vcl.TUpDown UDRight;
		public Borland.Vcl.TLabel Label4;
		public Borland.Vcl.TEdit EBottom;
		public Borland.Vcl.TUpDown UDBottom; 
		#endregion 

		#region TMarginsEditor Constructors and Destructors
		public TMarginsEditor(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TMarginsEditor(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateOptions))]TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		} 
		#endregion 

		#region TMarginsEditor Methods
		/// <summary>
		/// Items 0 and 1 map to the two percent units; any other index, including 2 or -1, means
		/// pixels.
		/// </summary>
		public void RGUnitsClick(object Sender)
		{
			switch(RGUnits.ItemIndex)
			{
				case 0: Margins.Units = TeEngine.TMarginUnits.maPercentFont;break;
				case 1: Margins.Units = TeEngine.TMarginUnits.maPercentSize;break;
				default: Margins.Units = TeEngine.TMarginUnits.maPixels;break;
			}
		}
		public void FormShow(object Sender)
		{
			// If Tag does not hold a TMargins, nothing is loaded and Margins keeps its earlier
			// value.
			TeEngine.TMargins tmpM = base.Tag as TeEngine.TMargins;
			if(tmpM != null)
			{
				Margins = tmpM;
				RefreshControls(Margins);
			}
			TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
		}
		public void ELeftChange(object Sender)
		{
			// Reads the paired up-down's position rather than parsing the edit text.
			if(Showing)
				Margins.Left = UDLeft.Position;
		}
		public void ETopChange(object Sender)
		{
			if(Showing)
				Margins.Top = UDTop.Position;
		}
		public void ERightChange(object Sender)
		{
			if(Showing)
				Margins.Right = UDRight.Position;
		}
		public void EBottomChange(object Sender)
		{
			if(Showing)
				Margins.Bottom = UDBottom.Position;
		}
		/// <summary>
		/// Margins is set first because RGUnitsClick writes the units back to it. That round trip
		/// turns any unit other than the two percent ones into pixels.
		/// </summary>
		public void RefreshControls([In]TeEngine.TMargins AMargins)
		{
			Margins = AMargins;
			switch(Margins.Units)
			{
				case TeEngine.TMarginUnits.maPercentFont: RGUnits.ItemIndex = 0;break; 
				case TeEngine.TMarginUnits.maPercentSize: RGUnits.ItemIndex = 1;break;
				default: RGUnits.ItemIndex = 2;break;
			}
			RGUnitsClick(this);
			// Up-down positions are 16-bit, so each side is narrowed to short.
			UDLeft.Position = (short)Margins.Left;
			UDTop.Position = (short)Margins.Top;
			UDRight.Position = (short)Margins.Right;
			UDBottom.Position = (short)Margins.Bottom;
		} 
		#endregion 
	}
}
