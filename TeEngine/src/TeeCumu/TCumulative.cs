/*
 * Produces a running total as a chart function: each output point adds the current source value to
 * the previous point already stored in the parent series. Calculate handles a single source series
 * and CalculateMany sums several sources at one index, so both rely on the parent's earlier points
 * being computed before the current one. CumulativeSeriesClass creates instances, and the
 * constructor fixes the period to 1.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeCumu
{
	[Borland.Delphi.TUnitName("TeeCumu")]
	public class TCumulative : TeEngine.TTeeFunction
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class CumulativeSeriesClass : TeEngine.TTeeFunction.FunctionClass
		{
			public CumulativeSeriesClass()
			{
				FInstanceTypeHandle = typeof(TCumulative).TypeHandle;
				FClassParent = TeEngine.TTeeFunction.FunctionClass.ccy;
			}
			static CumulativeSeriesClass()
			{
				Instance = new CumulativeSeriesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TCumulative).TypeHandle);
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object a = new TCumulative(AOwner);
				return a;
			}
		}
		public TCumulative(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			InternalSetPeriod(1d);
		}

		/// <summary>
		/// With First &gt; 0 the parent's last stored value seeds the total, so a parent ending at
		/// 10 and a source value of 3 give 13. A negative First skips both branches and returns 0.
		/// </summary>
		public override double Calculate(TeEngine.TChartSeries Series, int First, int Last)
		{
			double a;
			if (First > 0)
			{
				a = ParentSeries.MandatoryValueList.Last();
			}
			else
			{
				a = 0d;
			}
			if (First >= 0)
			{
				a += ValueList(Series).Value[First];
			}
			return a;
		}

		/// <summary>
		/// The parent's previous point plus every source's value at ValueIndex gives the result;
		/// sources with too few values are skipped, so 10 + 2 + 5 gives 17. Index 0 starts from 0.
		/// </summary>
		public override double CalculateMany(TList SeriesList, int ValueIndex)
		{
			double total;
			if (ValueIndex == 0)
			{
				total = 0d;
			}
			else
			{
				total = ParentSeries.MandatoryValueList.Value[ValueIndex - 1];
			}
			int count = SeriesList.Count;
			for (int i = 0; i < count; i++)
			{
				TeEngine.TChartValueList values = ValueList(SeriesList.get_Items(i) as TeEngine.TChartSeries);
				if (values.Count > ValueIndex)
				{
					total += values.Value[ValueIndex];
				}
			}
			return total;
		}

		/// <summary>
		/// Re-exposes the inherited period as a browsable property without changing its behaviour.
		/// </summary>
		[Browsable(true)]
		public double Period
		{
			get
			{
				double a = base.Period;
				return a;
			}
			[param: In]
			set
			{
				base.Period = value;
			}
		}

		static TCumulative()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeCumu.Units.TeeCumu).TypeHandle);
		}
	}
}
