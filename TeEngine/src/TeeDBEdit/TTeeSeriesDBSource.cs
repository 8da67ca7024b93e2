/*
 * Base for the database-backed series source kinds. The data-set, cross-tab, single-record and
 * summary factories name cjn as their FClassParent, and this factory's static constructor fills
 * cjn with one instance before initializing the outer class and its unit. It offers itself only to
 * TCustomDBChart charts, reports HasNew as true and builds plain TTeeSeriesDBSource objects.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeDBEdit
{
	[Borland.Delphi.TUnitNameAttribute("TeeDBEdit")]
	public partial class TTeeSeriesDBSource : TeEngine.TTeeSeriesSource
	{
		static TTeeSeriesDBSource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBEdit.Units.TeeDBEdit).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class TeeDBSourceFactory : TeEngine.TTeeSeriesSource.ox
		{
			public TeeDBSourceFactory()
			{
				FInstanceTypeHandle = typeof(TTeeSeriesDBSource).TypeHandle;
				FClassParent = TeEngine.TTeeSeriesSource.ox.ccx;
			}
			
			static TeeDBSourceFactory()
			{
				cjn = new TTeeSeriesDBSource.TeeDBSourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeSeriesDBSource).TypeHandle);
			}
			
			/// <summary>
			/// The type test accepts TCustomDBChart and its descendants only; the cross-tab factory
			/// replaces it with a TCustomChart test.
			/// </summary>
			public override bool Available(TeEngine.TCustomAxisPanel AChart)
			{
				bool a = (System.Object)AChart is DBChart.TCustomDBChart;
				return a;
			}
			
			public override bool HasNew()
			{
				bool a = true;
				return a;
			}
			
			public override object CreateSource(System.ComponentModel.Component AOwner)
			{
				object a = new TTeeSeriesDBSource(AOwner);
				return a;
			}
		}

		public TTeeSeriesDBSource(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
