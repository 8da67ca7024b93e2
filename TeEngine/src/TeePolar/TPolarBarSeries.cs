/*
 * Draws each polar value as a bar: a line from the circle centre to the point's position at the
 * series depth, in the point's value colour.
 */
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Series;
using TeeGDIPlus;
using System.Drawing;
using TeEngine;
using TeCanvas;
using TeePenDlg;
using Borland.Vcl.Messages;
namespace TeePolar
{
	/// <summary>Displays many vertical bars in Polar Axis style.</summary>
	[Borland.Delphi.TUnitNameAttribute("TeePolar")]
	public class TPolarBarSeries : TPolarSeries
	{
				protected internal override void InternalDrawValue(int ValueIndex, int X, int Y)
		{
			// Null points get a bar only when TreatNulls is tnIgnore; under any other setting they
			// are skipped.
			if (TreatNulls == Series.TTreatNullsStyle.tnIgnore || !(IsNull(ValueIndex)))
			{
				ParentChart.Canvas.AssignVisiblePenColor(Pen, get_ValueColor(ValueIndex));
				ParentChart.Canvas.LineWithZ(CircleXCenter, CircleYCenter, X, Y, StartZ);
			};
		}

		public TPolarBarSeries(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
