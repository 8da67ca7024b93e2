/*
 * Pie series drawn with a hole whose size is the DonutPercent value, set to 50 on creation and
 * restored to 50 after Assign when it is not positive. DonutSeriesClass creates instances and
 * names the editor class. The static constructor runs the unit's class constructor first.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeDonut
{
	[Borland.Delphi.TUnitName("TeeDonut")]
	public class TDonutSeries : Series.TPieSeries
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class DonutSeriesClass : Series.TPieSeries.rs
		{
			public DonutSeriesClass()
			{
				FInstanceTypeHandle = typeof(TDonutSeries).TypeHandle;
				FClassParent = Series.TPieSeries.rs.cfk;
			}
			static DonutSeriesClass()
			{
				Instance = new DonutSeriesClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDonutSeries).TypeHandle);
			}
			protected internal override string GetEditorClass()
			{
				string a = "TDonutSeriesEditor";
				return a;
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object a = new TDonutSeries(AOwner);
				return a;
			}
		}
		public TDonutSeries(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			SetDonutPercent(50);
		}

		/// <summary>
		/// The percent is copied from a donut source before base.Assign runs. Afterwards a percent
		/// of zero or below is replaced by 50, so the series never ends up with no hole.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if ((object)Source is TDonutSeries)
			{
				TDonutSeries a = (object)Source as TDonutSeries;
				DonutPercent = a.DonutPercent;
			}
			base.Assign(Source);
			if (DonutPercent <= 0)
			{
				SetDonutPercent(50);
			}
		}

		/// <summary>
		/// Re-exposes the base property as browsable, with 50 as the declared default.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(50)]
		public int DonutPercent
		{
			get
			{
				int a = base.DonutPercent;
				return a;
			}
			set
			{
				base.DonutPercent = value;
			}
		}

		static TDonutSeries()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeDonut.Units.TeeDonut).TypeHandle);
		}
	}
}
