/*
 * Defines two calendar cell shapes that re-expose the appearance properties inherited from
 * TTeeShape, plus a factory for each that builds them. TCalendarCell forwards each of those
 * properties to the base shape. TCalendarCellUpper adds a Format string and an UpperCase flag, and
 * both setters act through the owning Parent element. Each factory records the cell type it builds
 * and links to a parent factory instance, forming a chain: cbk, then cpm, then cpn. Static
 * constructors force the cell's class constructor and the TeeCalendar unit's class constructor to
 * run before the type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
namespace TeeCalendar
{
	[Borland.Delphi.TUnitName("TeeCalendar")]
	public partial class TCalendarCell : TeeProcs.TTeeShape
	{
		/// <summary>
		/// Redeclared with new so the inherited brush can appear as a browsable property; both
		/// accessors pass straight through to the base shape, as do the properties below.
		/// </summary>
		[Browsable(true)]
		public new TeCanvas.TChartBrush Brush { get {
			TeCanvas.TChartBrush result_local = default(TeCanvas.TChartBrush);
			result_local = base.Brush;
			return result_local;
		} set {
			
			base.Brush = value;
		} }

		[Browsable(true)]
		public new TeCanvas.TTeeFont Font { get {
			TeCanvas.TTeeFont result_local = default(TeCanvas.TTeeFont);
			result_local = base.Font;
			return result_local;
		} set {
			
			base.Font = value;
		} }

		[Browsable(true)]
		public new TeCanvas.TTeeGradient Gradient { get {
			TeCanvas.TTeeGradient result_local = default(TeCanvas.TTeeGradient);
			result_local = base.Gradient;
			return result_local;
		} set {
			
			base.Gradient = value;
		} }

		[Browsable(true)]
		public new TeCanvas.TChartPen Pen { get {
			TeCanvas.TChartPen result_local = default(TeCanvas.TChartPen);
			result_local = base.Pen;
			return result_local;
		} set {
			
			base.Pen = value;
		} }

		[Browsable(true)]
		public new TeeProcs.TBackImage Picture { get {
			TeeProcs.TBackImage result_local = default(TeeProcs.TBackImage);
			result_local = base.Picture;
			return result_local;
		} set {
			
			base.Picture = value;
		} }

		[Browsable(true)]
		public new TeCanvas.TTeeShadow Shadow { get {
			TeCanvas.TTeeShadow result_local = default(TeCanvas.TTeeShadow);
			result_local = base.Shadow;
			return result_local;
		} set {
			
			base.Shadow = value;
		} }

		/// <summary>
		/// The DefaultValue of 0 tells designers that zero transparency is the default, not worth
		/// persisting.
		/// </summary>
		[Browsable(true), DefaultValue ( ( Int16 ) ( 0 ) )]
		public new TeCanvas.TTeeTransparency Transparency { get {
			TeCanvas.TTeeTransparency result_local = default(TeCanvas.TTeeTransparency);
			result_local = base.Transparency;
			return result_local;
		} set {
			
			base.Transparency = value;
		} }

		/// <summary>
		/// Transparent is exposed as explicit get_ and set_ methods marked SpecialName rather than
		/// as a C# property; both defer to the base.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public bool get_Transparent()
		{
			bool result = new bool();
			result = base.Transparent;
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Transparent ( bool Value )
		{
			base.Transparent = Value;
		}

		/// <summary>
		/// Returns true in every case, so Transparent is persisted whatever its value.
		/// </summary>
		public bool stored_Transparent()
		{
			bool result = new bool();
			result = ( bool ) true;
			return result;
		}

		[Browsable(true)]
		public bool Visible { get {
			bool result_local = default(bool);
			result_local = base.Visible;
			return result_local;
		} set {
			
			base.Visible = value;
		} }

		[CLSCompliant(false), ComVisible(false)]
		public partial class CalendarCellFactory : TeeProcs.TTeeShape.TTeeShapeFactory
		{
			public CalendarCellFactory()
			{
				// Binds this factory to TCalendarCell and makes the TTeeShape factory instance cbk
				// its parent.
				FInstanceTypeHandle = typeof ( TCalendarCell ) . TypeHandle;
				FClassParent = TeeProcs.TTeeShape.TTeeShapeFactory.cbk;
			}

			static CalendarCellFactory()
			{
				// Creates the shared cpm instance, which the TCalendarCellUpper factory later uses
				// as its parent, then forces TCalendarCell's class constructor to run.
				cpm = new CalendarCellFactory ( ) ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( TCalendarCell ) . TypeHandle ) ;
			}

			public override object CreateShape ( TeeProcs.TCustomTeePanel AOwner )
			{
				object result = default(object);
				// Builds a cell owned by the given panel; CreateInstance below builds one with no
				// owner.
				result = (object) new TCalendarCell ( AOwner ) ;
				return result;
			}

			public virtual new object CreateInstance ( )
			{
				object result = default(object);
				result = (object) new TCalendarCell ( ) ;
				return result;
			}
		}

		public TCalendarCell ( TeeProcs.TCustomTeePanel AOwner ) : base(AOwner)
		{
		}

		/// <summary>
		/// Ensures the TeeCalendar unit's class constructor has run before any cell is used.
		/// </summary>
		static TCalendarCell() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( TeeCalendar.Units.TeeCalendar ) . TypeHandle ) ; }

		public TCalendarCell ( )
		{
		}

	}

	[Borland.Delphi.TUnitName("TeeCalendar")]
	public partial class TCalendarCellUpper : TCalendarCell
	{
		/// <summary>
		/// Repaints the Parent element only when the flag really changes, so assigning the current
		/// value again does no work.
		/// </summary>
		internal void SetUpperCase ( [In] bool Value )
		{
			TeEngine.TCustomChartElement owner = default(TeEngine.TCustomChartElement);
			owner = this.Parent;
			if ( this.FUpper != Value )
			{
				this.FUpper = Value;
				owner.Repaint();
			}
		}

		internal void SetFormat ( [In] string Value )
		{
			// Hands FFormat by reference to the Parent's SetStringProperty, so the parent element
			// performs the update.
			Parent.SetStringProperty ( ref FFormat , Value );
		}

		[Browsable(true)]
		public string Format { get {
			string result_local = default(string);
			result_local = FFormat;
			return result_local;
		} [param: In]
		set {
			
			SetFormat ( value );
		} }

		/// <summary>
		/// Defaults to false; the setter goes through SetUpperCase, so only a real change triggers
		/// a repaint.
		/// </summary>
		[Browsable(true), DefaultValue ( ( Int16 ) ( 0 ) )]
		public bool UpperCase { get {
			bool result_local = default(bool);
			result_local = FUpper;
			return result_local;
		} [param: In]
		set {
			
			SetUpperCase ( value );
		} }

		[CLSCompliant(false), ComVisible(false)]
		public partial class CalendarCellUpperFactory : TCalendarCell.CalendarCellFactory
		{
			public CalendarCellUpperFactory()
			{
				FInstanceTypeHandle = typeof ( TCalendarCellUpper ) . TypeHandle;
				// Links this factory to cpm, the TCalendarCell factory instance, placing the
				// upper-case cell below the plain cell in the chain.
				FClassParent = TCalendarCell.CalendarCellFactory.cpm;
			}

			static CalendarCellUpperFactory()
			{
				cpn = new CalendarCellUpperFactory ( ) ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( TCalendarCellUpper ) . TypeHandle ) ;
			}

			public override object CreateShape ( TeeProcs.TCustomTeePanel AOwner )
			{
				object result = default(object);
				result = (object) new TCalendarCellUpper ( AOwner ) ;
				return result;
			}

			public virtual new object CreateInstance ( )
			{
				object result = default(object);
				result = (object) new TCalendarCellUpper ( ) ;
				return result;
			}
		}

		public TCalendarCellUpper ( TeeProcs.TCustomTeePanel AOwner ) : base(AOwner)
		{
		}

		/// <summary>
		/// Same as the base cell: forces the TeeCalendar unit's class constructor to run first.
		/// </summary>
		static TCalendarCellUpper() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( TeeCalendar.Units.TeeCalendar ) . TypeHandle ) ; }

		public TCalendarCellUpper ( )
		{
		}

	}
}
