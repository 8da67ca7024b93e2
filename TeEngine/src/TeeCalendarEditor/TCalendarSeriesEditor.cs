/*
 * Edits a TCalendarSeries that is passed in through the form's Tag. FormShow loads the series into
 * the Calendar field and links the pen button. It embeds a shape editor for each calendar part in
 * its own page control and copies the parts' flags into the check boxes. Each check box handler
 * writes its state straight back to the matching part of Calendar. Each page control change
 * handler forwards to the editor that FormShow embedded there, so all these handlers depend on
 * FormShow having run first.
 */
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using TeePenDlg;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using TeCanvas;
using TeeCalendar;
using TeeCustomShapeEditor.Units;
using TeeCustomShapeEditor;
using TeeProcs;
using TeeConst;

namespace TeeCalendarEditor
{
	[TUnitNameAttribute("TeeCalendarEditor")]
	public partial class TCalendarSeriesEditor : TForm
	{
		public TPageControl PageControl1;
		public TTabSheet TabSheet1;
		public TButtonPen ButtonPen1;
		public TCheckBox CBWeekDays;
		public TCheckBox CBWeekUpper;
		public TCheckBox CBTrailing;
		public TCheckBox CBToday;
		public TTabSheet TabSheet2;
		public TPageControl PageControl2;
		public TTabSheet TabSheet3;
		public TPageControl PageControl3;
		public TTabSheet TabSheet4;
		public TPageControl PageControl4;
		public TTabSheet TabSheet5;
		public TPageControl PageControl5;
		public TTabSheet TabSheet6;
		public TPageControl PageControl6;
		public TCheckBox CBMonths;
		public TTabSheet TabSheet7;
		public TPageControl PageControl7;
		public TCheckBox CBMonthUpper;
		public TCheckBox CBPrevious;
		public TCheckBox CBNext;
		/// <summary>
		/// Embedded shape editors, one per calendar part, created in FormShow; each stays null
		/// until FormShow finds a TCalendarSeries in Tag.
		/// </summary>
		internal TFormTeeShape IDays;
		internal TFormTeeShape ISunday;
		internal TFormTeeShape IToday;
		internal TFormTeeShape ITrailing;
		internal TFormTeeShape IMonths;
		internal TFormTeeShape IWeekDays;

		public void FormShow(object Sender)
		{
			// The as cast leaves Calendar null when Tag holds anything other than a
			// TCalendarSeries, and the whole setup block below is then skipped.
			Calendar = this.Tag as TCalendarSeries;
			if (Calendar != null)
			{
				TCalendarSeries t = Calendar;
				ButtonPen1.LinkPen(t.Pen);
				// Each part goes into its own page control, and the change handlers below repeat
				// this pairing (for example Sunday in PageControl5 and Today in PageControl4).
				IDays = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl2, t.Days);
				IWeekDays = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl3, t.WeekDays);
				ISunday = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl5, t.Sunday);
				ITrailing = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl6, t.Trailing);
				IToday = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl4, t.Today);
				IMonths = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(PageControl7, t.Months);
				CBWeekDays.Checked = t.WeekDays.Visible;
				CBTrailing.Checked = t.Trailing.Visible;
				CBMonths.Checked = t.Months.Visible;
				CBToday.Checked = t.Today.Visible;
				CBWeekUpper.Checked = t.WeekDays.UpperCase;
				CBMonthUpper.Checked = t.Months.UpperCase;
				CBPrevious.Checked = t.PreviousMonthButton.Visible;
				CBNext.Checked = t.NextMonthButton.Visible;
				// Refreshing runs only after every editor exists, so each editor's controls show
				// its shape's current values.
				TCalendarSeriesEditor.brs(IDays);
				TCalendarSeriesEditor.brs(IWeekDays);
				TCalendarSeriesEditor.brs(IToday);
				TCalendarSeriesEditor.brs(ISunday);
				TCalendarSeriesEditor.brs(ITrailing);
				TCalendarSeriesEditor.brs(IMonths);
			}
			// This check sits outside the Calendar test, so the upper-case boxes are hidden
			// whenever the language setting disallows upper case, even when there is no series.
			if (!TeeConst.Units.TeeConst.TeeLanguageCanUpper)
			{
				CBWeekUpper.Visible = false;
				CBMonthUpper.Visible = false;
			}
		}
		
		/// <summary>
		/// Re-reads the form's own shape into its controls.
		/// </summary>
		private static void brs(TFormTeeShape AForm)
		{
			AForm.RefreshControls(AForm.TheShape);
		}
		
		public void CBWeekDaysClick(object Sender)
		{
			Calendar.WeekDays.Visible = CBWeekDays.Checked;
		}
		
		public void CBWeekUpperClick(object Sender)
		{
			Calendar.WeekDays.UpperCase = CBWeekUpper.Checked;
		}
		
		public void CBTrailingClick(object Sender)
		{
			Calendar.Trailing.Visible = CBTrailing.Checked;
		}
		
		public void CBTodayClick(object Sender)
		{
			Calendar.Today.Visible = CBToday.Checked;
		}
		
		public void CBMonthsClick(object Sender)
		{
			Calendar.Months.Visible = CBMonths.Checked;
		}
		
		public void CBMonthUpperClick(object Sender)
		{
			Calendar.Months.UpperCase = CBMonthUpper.Checked;
		}
		
		public void CheckBox1Click(object Sender)
		{
			// Takes the state from the sending check box rather than from a named field.
			Calendar.PreviousMonthButton.Visible = ((TCheckBox)Sender).Checked;
		}
		
		public void CheckBox2Click(object Sender)
		{
			Calendar.NextMonthButton.Visible = ((TCheckBox)Sender).Checked;
		}
		
		public void PageControl2Change(object Sender)
		{
			IDays.PC1Change(PageControl2);
		}
		
		public void PageControl7Change(object Sender)
		{
			IMonths.PC1Change(PageControl7);
		}
		
		public void PageControl6Change(object Sender)
		{
			ITrailing.PC1Change(PageControl6);
		}
		
		public void PageControl5Change(object Sender)
		{
			ISunday.PC1Change(PageControl5);
		}
		
		public void PageControl4Change(object Sender)
		{
			IToday.PC1Change(PageControl4);
		}
		
		public void PageControl3Change(object Sender)
		{
			IWeekDays.PC1Change(PageControl3);
		}
		
		public TCalendarSeriesEditor(Component AOwner) : base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TCalendarSeriesEditor(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
		{
		}
		
		static TCalendarSeriesEditor()
		{
			// Forces the static initializer of the TeeCalendarEditor unit class to run before this
			// form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCalendarEditor.Units.TeeCalendarEditor).TypeHandle);
		}
	}
}
