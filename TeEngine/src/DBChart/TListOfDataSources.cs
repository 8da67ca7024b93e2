/*
 * A list of data sources that owns its entries. Clearing it frees each entry, a lookup by data set
 * gives the position of the first match, and the typed indexer casts stored items back to
 * TDataSource.
 */
namespace DBChart
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeeProcs;

	[TUnitNameAttribute("DBChart")]
	public class TListOfDataSources : Borland.Vcl.TList
	{
		internal void Put(int Index, Borland.Vcl.TDataSource Value)
		{
			set_Items(Index, Value);
		}

		internal Borland.Vcl.TDataSource Get(int Index)
		{
			Borland.Vcl.TDataSource result = null;
			// The as cast yields null for an item that is not a TDataSource, instead of throwing.
			result = get_Items(Index) as TDataSource;
			return result;
		}

		public override void Clear()
		{
			// Each data source is freed before the base list drops its references to them.
			for (int tmpFor1 = 0; tmpFor1 < Count; tmpFor1++)
				this[tmpFor1].Free();
			base.Clear();
		}

		public int IndexOf(Borland.Vcl.TDataSet ADataSet)
		{
			for (int tmpFor1 = 0; tmpFor1 < Count; tmpFor1++)
			{
				if (System.Object.Equals(this[tmpFor1].DataSet, ADataSet))
					return tmpFor1;
			}
			// Returned when no entry's DataSet equals ADataSet.
			return -1;
		}

		[System.Runtime.CompilerServices.IndexerName("DataSource")]
		[Browsable(false)]
		public new Borland.Vcl.TDataSource this[int Index]
		{
			get
			{
				Borland.Vcl.TDataSource result = Get(Index);
				return result;
			}
			set {
				{ Put(Index, value); }
			}
		}

		public TListOfDataSources()
		{
		}

		static TListOfDataSources()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
		}
	}
}
