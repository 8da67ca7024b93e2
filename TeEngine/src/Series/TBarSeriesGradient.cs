/*
 * Holds the gradient settings for a bar series. It republishes the base gradient's properties with
 * designer attributes and adds a Relative flag stored in FRelative. Writing a different Relative
 * value calls Changed(this). The nested factory lets the class-info system create instances that
 * receive a given change callback.
 */
namespace Series {
using TeCore;
using TeCanvas;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
[Borland.Delphi.TUnitNameAttribute("Series")]
public class TBarSeriesGradient : TCustomTeeGradient
{
	
	/// <summary>
	/// Only assigns and calls Changed when the value really differs, so setting the same value
	/// again raises no notification.
	/// </summary>
	internal void SetRelative([In] bool Value)
	{
		if (Relative != Value)
		{
			FRelative = Value;
			Changed(this);
		}
	}
	
	[ComVisible(false)]
	[CLSCompliant(false)]
	public class BarGradientFactory : ClassInfo2
	{
		public BarGradientFactory ()
		{
			// Ties the factory to this gradient type and records TCustomTeeGradient.ClassInfo2.byx
			// as its parent.
			FInstanceTypeHandle = typeof(TBarSeriesGradient).TypeHandle;
			FClassParent = TCustomTeeGradient.ClassInfo2.byx;
		}
		
		static BarGradientFactory()
		{
			// Stores a new factory in cfc, then forces the static constructor of
			// TBarSeriesGradient to run.
			cfc = new TBarSeriesGradient.BarGradientFactory();
			RuntimeHelpers.RunClassConstructor(typeof(TBarSeriesGradient).TypeHandle);
		}
		
		public override object CreateInstance(TNotifyEvent ChangedEvent)
		{
			// Passes the caller's ChangedEvent through to the constructor, which hands it to the
			// base class.
			object Result = new TBarSeriesGradient(ChangedEvent);
			return Result;
		}
	} // BarGradientFactory
	static TBarSeriesGradient()
	{
		// Forces the static constructor of Units.Series to run before this class is first used.
		RuntimeHelpers.RunClassConstructor(typeof(Units.Series).TypeHandle);
	}
	public TBarSeriesGradient(TNotifyEvent ChangedEvent) : base(ChangedEvent) { }
	
	#region Property Angle
	
	/// <summary>
	/// These accessors, like the others below, only forward to the base members. The attributes
	/// show the property in the designer and declare its default value.
	/// </summary>
	[Browsable(true)]
	[DefaultValue(0)]
	public int Angle
	{
		get
		{
			int Result = base.Angle;
			return Result;
		}
		set
		{
			base.Angle = value;
		}
	}
	#endregion
	
	#region Property Balance
	
	[Browsable(true)]
	[DefaultValue(50)]
	public int Balance
	{
		get
		{
			int Result = base.Balance;
			return Result;
		}
		set
		{
			base.Balance = value;
		}
	}
	#endregion
	
	#region Property Direction
	
	[Browsable(true)]
	public TGradientDirection Direction
	{
		get
		{
			TGradientDirection Result = base.Direction;
			return Result;
		}
		set
		{
			base.Direction = value;
		}
	}
	#endregion
	
	#region Property MidColor
	
	[Browsable(true)]
	[DefaultValue(536870911)]
	public TColor MidColor
	{
		get
		{
			TColor Result = base.MidColor;
			return Result;
		}
		set
		{
			base.MidColor = value;
		}
	}
	#endregion
	
	#region Property RadialX
	
	[Browsable(true)]
	[DefaultValue(0)]
	public int RadialX
	{
		get
		{
			int Result = base.RadialX;
			return Result;
		}
		set
		{
			base.RadialX = value;
		}
	}
	#endregion
	
	#region Property RadialY
	
	[Browsable(true)]
	[DefaultValue(0)]
	public int RadialY
	{
		get
		{
			int Result = base.RadialY;
			return Result;
		}
		set
		{
			base.RadialY = value;
		}
	}
	#endregion
	
	#region Property Relative
	
	/// <summary>
	/// Relative is read straight from FRelative but written through SetRelative, so that a real
	/// change calls Changed.
	/// </summary>
	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool Relative
	{
		get
		{
			bool Result = FRelative;
			return Result;
		}
		set
		{
			SetRelative(value);
		}
	}
	#endregion
	
	#region Property SubGradient
	
	[Browsable(true)]
	public TSubGradient SubGradient
	{
		get
		{
			TSubGradient Result = base.SubGradient;
			return Result;
		}
		set
		{
			base.SubGradient = value;
		}
	}
	#endregion
	
	#region Property StartColor
	
	[Browsable(true)]
	[DefaultValue(16777215)]
	public TColor StartColor
	{
		get
		{
			TColor Result = base.StartColor;
			return Result;
		}
		set
		{
			base.StartColor = value;
		}
	}
	#endregion
	
	#region Property Visible
	
	[Browsable(true)]
	[DefaultValue((short)(-1))]
	public bool Visible
	{
		get
		{
			bool Result = base.Visible;
			return Result;
		}
		set
		{
			base.Visible = value;
		}
	}
	#endregion
} // TBarSeriesGradient
} // Series
