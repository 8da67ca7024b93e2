/*
 * Gradient for series marks that starts with its own direction and colors rather than the base
 * gradient's. The constructor sets those values while the change notification is detached, then
 * restores it. The redeclared properties only forward to the base, republishing the same values
 * through DefaultValue attributes. GradientFactory creates instances from a change handler.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;

namespace TeEngine
{
	[TUnitName("TeEngine")]
	public sealed class TSeriesMarksGradient : TeCanvas.TTeeGradient
	{
		public TSeriesMarksGradient(Borland.Vcl.TNotifyEvent ChangedEvent) : base(ChangedEvent)
		{
			// Detaching IChanged keeps each assignment below from firing the change handler during
			// construction. The finally block puts it back even if a setter throws.
			Borland.Vcl.TNotifyEvent savedChanged = IChanged;
			IChanged = null;
			try
			{
				Direction = TeCanvas.TGradientDirection.gdRightLeft;
				EndColor = (Borland.Vcl.TColor)16777215; // White
				StartColor = (Borland.Vcl.TColor)12632256;
			}
			finally
			{
				IChanged = savedChanged;
			}
		}

		[System.ComponentModel.DefaultValue((short)3)]
		[System.ComponentModel.Browsable(true)]
		new public TeCanvas.TGradientDirection Direction
		{
			get { return base.Direction; }
			set { base.Direction = value; }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(16777215)]
		new public Borland.Vcl.TColor EndColor
		{
			get { return base.EndColor; }
			set { base.EndColor = value; }
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(12632256)]
		new public Borland.Vcl.TColor StartColor
		{
			get { return base.StartColor; }
			set { base.StartColor = value; }
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GradientFactory : TeCanvas.TTeeGradient.GradientKind
		{
			public GradientFactory()
			{
				FInstanceTypeHandle = typeof(TSeriesMarksGradient).TypeHandle;
				FClassParent = TeCanvas.TTeeGradient.GradientKind.Standard;
			}

			/// <summary>
			/// Passes the handler straight to the constructor, so the new gradient gets the same
			/// defaults and notification.
			/// </summary>
			override public object CreateInstance(Borland.Vcl.TNotifyEvent ChangedEvent)
			{
				object Result = new TSeriesMarksGradient(ChangedEvent);
				return Result;
			}
		}
	}
}
