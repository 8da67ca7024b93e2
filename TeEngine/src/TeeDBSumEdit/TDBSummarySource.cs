/*
 * Registers the summary kind of database series source. The nested factory's static constructor
 * stores an instance in cjq and initializes the outer class and its unit. The factory returns the
 * TeeMsg_Summary description, the summary editor class, the test that picks out summary series,
 * and new TDBSummarySource objects built for a given owner.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TeeDBSumEdit
{
	[Borland.Delphi.TUnitNameAttribute("TeeDBSumEdit")]
	public partial class TDBSummarySource : TeeDBEdit.TTeeSeriesDBSource
	{
		static TDBSummarySource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDBSumEdit.Units.TeeDBSumEdit).TypeHandle);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class SummarySourceFactory : TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory
		{
			public SummarySourceFactory()
			{
				FInstanceTypeHandle = typeof(TDBSummarySource).TypeHandle;
				FClassParent = TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory.cjn;
			}
			
			static SummarySourceFactory()
			{
				cjq = new TDBSummarySource.SummarySourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBSummarySource).TypeHandle);
			}
			
			public override string Description()
			{
				string a = TeeConst.Units.TeeConst.TeeMsg_Summary;
				return a;
			}
			
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public override Borland.Delphi.ClassReference Editor()
			{
				Borland.Delphi.ClassReference a = TDBChartSumEditor.DBChartSumEditorFactory.cjr;
				return a;
			}
			
			/// <summary>
			/// A series counts as a summary only when its DataSource is a TDataSet and
			/// __n96faef23f3f411bd0cf79c45 applied to its mandatory ValueSource with 1, 1 returns
			/// exactly "#". For a source that is not a data set, the short-circuiting || gives
			/// false before the text is examined.
			/// </summary>
			public override bool HasSeries(TeEngine.TChartSeries ASeries)
			{
				bool h;
				if(!((System.Object)ASeries.DataSource is Borland.Vcl.TDataSet) || Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ASeries.MandatoryValueList.ValueSource, 1, 1) != "#")
				{
					h = false;
				}
				else
				{
					h = true;
				}
				bool a = h;
				return a;
			}
			
			public override object CreateSource(System.ComponentModel.Component AOwner)
			{
				object a = new TDBSummarySource(AOwner);
				return a;
			}
		}

		public TDBSummarySource(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
