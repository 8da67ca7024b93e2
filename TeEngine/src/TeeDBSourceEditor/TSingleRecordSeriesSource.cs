/*
 * Registers the single-record kind of database series source. The nested factory's static
 * constructor stores an instance in cjo and initializes the outer class and its unit. The factory
 * supplies the TeeMsg_SingleRecord description, the source editor class, the test for owned series
 * and new TSingleRecordSeriesSource objects. Unlike the data-set and summary kinds, its test looks
 * for a TDataSource rather than a TDataSet.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeDBSourceEditor
{
	[Borland.Delphi.TUnitNameAttribute("TeeDBSourceEditor")]
	public partial class TSingleRecordSeriesSource : TeeDBEdit.TTeeSeriesDBSource
	{
		static TSingleRecordSeriesSource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBSourceEditor.Units.TeeDBSourceEditor).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class SingleRecordSourceFactory : TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory
		{
			public SingleRecordSourceFactory()
			{
				FInstanceTypeHandle = typeof(TSingleRecordSeriesSource).TypeHandle;
				FClassParent = TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory.cjn;
			}
			
			static SingleRecordSourceFactory()
			{
				cjo = new TSingleRecordSeriesSource.SingleRecordSourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSingleRecordSeriesSource).TypeHandle);
			}
			
			public override string Description()
			{
				string a = TeeConst.Units.TeeConst.TeeMsg_SingleRecord;
				return a;
			}
			
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public override Borland.Delphi.ClassReference Editor()
			{
				Borland.Delphi.ClassReference a = TDBChartSourceEditor.DBChartSourceEditorFactory.cjp;
				return a;
			}
			
			/// <summary>
			/// Matches any series whose DataSource is a TDataSource, with no check on the value
			/// list, so only the type of the attached component decides.
			/// </summary>
			public override bool HasSeries(TeEngine.TChartSeries ASeries)
			{
				bool a = (System.Object)ASeries.DataSource is Borland.Vcl.TDataSource;
				return a;
			}
			
			public override object CreateSource(System.ComponentModel.Component AOwner)
			{
				object a = new TSingleRecordSeriesSource(AOwner);
				return a;
			}
		}

		public TSingleRecordSeriesSource(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
