using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace TeeBoxPlot
{
    /// <summary>
    /// <para>A Horizontal Box and Whisker Chart series.</para>
    /// <para>Instead of drawing vertical BOX elements, THorizBoxSeries draws horizontal BOX elements.</para>
    /// <para>The adjacent points and outer fences are taken as X values, instead of Y values.</para>
    /// <para>The position of the BOX elements, indicated by the Y value, is given by the
    /// Position property, rather than by the XValues of the underlying series.</para>
    /// </summary>
    /// <seealso cref="TCustomBoxSeries"/>
    [TUnitNameAttribute("TeeBoxPlot")]
    public partial class THorizBoxSeries : TCustomBoxSeries
    {
        public THorizBoxSeries(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            SetHorizontal();
            // Set after SetHorizontal, so IVertical ends false whatever that call set.
            IVertical = false;
        }
        /// <summary>
        /// Min and max Y are both Position, so the Y range is a single value; boxes are placed by
        /// Position, not by XValues.
        /// </summary>
        public override double MinYValue()
        {
            double a = FPosition;
            return a;
        }
        public override double MaxYValue()
        {
            double a = FPosition;
            return a;
        }
        public override double MinXValue()
        {
            // Widens the base X minimum to the lower adjacent point, e.g. a base of 2 and points 1
            // and 5 give 1.
            double a = Borland.Vcl.Units.Math.Min(base.MinXValue(), Borland.Vcl.Units.Math.Min(FAdjacentPoint1, FAdjacentPoint3));
            // Outer fences count only with custom values; fences at -3 and 9 would lower that
            // minimum to -3.
            if (FUseCustomValues)
            {
                a = Borland.Vcl.Units.Math.Min(a, Borland.Vcl.Units.Math.Min(FOuterFence1, FOuterFence3));
            };
            return a;
        }
        public override double MaxXValue()
        {
            // Mirrors MinXValue, taking the highest of the base maximum, the adjacent points and,
            // with custom values, the fences.
            double a = Borland.Vcl.Units.Math.Max(base.MaxXValue(), Borland.Vcl.Units.Math.Max(FAdjacentPoint1, FAdjacentPoint3));
            if (FUseCustomValues)
            {
                a = Borland.Vcl.Units.Math.Max(a, Borland.Vcl.Units.Math.Max(FOuterFence1, FOuterFence3));
            };
            return a;
        }
        static THorizBoxSeries()
        {
            // Runs the TeeBoxPlot unit's class constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(TeeBoxPlot.Units.TeeBoxPlot).TypeHandle);
        }
		/// <exclude/>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class HorizBoxSeriesFactory : TCustomBoxSeries.CustomBoxSeriesClassInfo
		{
			public HorizBoxSeriesFactory()
			{
				FInstanceTypeHandle = typeof(THorizBoxSeries).TypeHandle;
				FClassParent = TCustomBoxSeries.CustomBoxSeriesClassInfo.coo;
			}

			static HorizBoxSeriesFactory()
			{
				THorizBoxSeries.HorizBoxSeriesFactory factory = new THorizBoxSeries.HorizBoxSeriesFactory();
				// Prototype is assigned before THorizBoxSeries' class constructor is run.
				Prototype = factory;
				RuntimeHelpers.RunClassConstructor(typeof(THorizBoxSeries).TypeHandle);
			}
			public override object CreateInstance(Component AOwner)
			{
				object a = new THorizBoxSeries(AOwner);
				return a;
			}
		}
    }
}
