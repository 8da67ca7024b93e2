/*
 * Describes the data-set-backed kind of series source to the chart framework through a nested
 * factory. The factory's static constructor stores one instance in cjs and forces the outer class
 * and its unit to initialize. The factory names the kind with TeeMsg_DataSet, returns its editor
 * class, decides which existing series belong to it and builds new TDataSetSeriesSource objects
 * for a given owner.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DBEditCh
{
	[Borland.Delphi.TUnitNameAttribute("DBEditCh")]
	public partial class TDataSetSeriesSource : TeeDBEdit.TTeeSeriesDBSource
	{
		static TDataSetSeriesSource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBEditCh.Units.DBEditCh).TypeHandle);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class DataSetSourceFactory : TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory
		{
			public DataSetSourceFactory()
			{
				FInstanceTypeHandle = typeof(TDataSetSeriesSource).TypeHandle;
				FClassParent = TeeDBEdit.TTeeSeriesDBSource.TeeDBSourceFactory.cjn;
			}
			
			static DataSetSourceFactory()
			{
				cjs = new TDataSetSeriesSource.DataSetSourceFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataSetSeriesSource).TypeHandle);
			}
			
			public override string Description()
			{
				string a = TeeConst.Units.TeeConst.TeeMsg_DataSet;
				return a;
			}
			
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public override Borland.Delphi.ClassReference Editor()
			{
				Borland.Delphi.ClassReference a = TDBChartEditor.DBChartEditorFactory.cjt;
				return a;
			}
			
			/// <summary>
			/// Claims a series only when its DataSource is a TDataSet and
			/// __n96faef23f3f411bd0cf79c45 of the mandatory value list's ValueSource with arguments
			/// 1, 1 is not "#". TDBSummarySource's factory applies the opposite test to the same
			/// text, so a series matches at most one of the two.
			/// </summary>
			public override bool HasSeries(TeEngine.TChartSeries ASeries)
			{
				bool h;
				if(!((System.Object)ASeries.DataSource is Borland.Vcl.TDataSet) || Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(ASeries.MandatoryValueList.ValueSource, 1, 1) == "#")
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
				object a = new TDataSetSeriesSource(AOwner);
				return a;
			}
		}

		public TDataSetSeriesSource(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
