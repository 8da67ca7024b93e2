/*
 * Holds a collection of series groups and lets callers find which group holds a given chart
 * series, or look up a group by its name. Typed access goes through the Items indexer, which casts
 * the base collection's items to TSeriesGroup through Get and stores them through Put. Both
 * searches walk that indexer from index 0 and stop at the first match. GroupsFactory builds new
 * collections from the same owner and item-class arguments the constructor takes.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Vcl;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace TeEngine
{
	[TUnitName("TeEngine")]
	public sealed class TSeriesGroups : TOwnedCollection
	{
		internal TSeriesGroup Get(int Index)
		{
			// The as cast yields null instead of throwing when the stored item is not a
			// TSeriesGroup.
			TSeriesGroup Result = GetItem(Index) as TSeriesGroup;
			return Result;
		}

		internal void Put(int Index, [In] TSeriesGroup Value)
		{
			SetItem(Index, Value);
		}

		/// <summary>
		/// Returns the index of the first group whose Series list contains Series. Returns -1 if no
		/// group has it or the collection is empty. A series listed in two groups reports only the
		/// lower index.
		/// </summary>
		public int Contains(TChartSeries Series)
		{
			int last = Count - 1;
			for (int i = 0; i <= last; i++)
			{
				if (this[i].Series.IndexOf(Series) != -1)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Returns the first group whose Name matches, or null if none does. With CaseSensitive
		/// false, "Sales" and "SALES" match; with true they must be equal character for character.
		/// </summary>
		public TSeriesGroup FindByName([In] string Name, [DefaultParameterValue(false)] bool CaseSensitive)
		{
			SearchOptionsState options = new SearchOptionsState();
			options.CaseSensitive = CaseSensitive;
			int last = Count - 1;
			for (int i = 0; i <= last; i++)
			{
				TSeriesGroup group = this[i];
				if (NamesMatch(ref options, group.Name, Name))
				{
					return group;
				}
			}

			return null;
		}

		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		new public TSeriesGroup this[int Index]
		{
			get { return Get(Index); }
			
			[param: In]
			set { Put(Index, value); }
		}

		public TSeriesGroups(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemClass))] TCollectionItem.CollectionItemClass ItemClass) : base(AOwner, ItemClass)
		{
		}

		/// <summary>
		/// Compares A and B ordinally, uppercasing both first unless options.CaseSensitive is set.
		/// For any flag value only one side of the or can hold.
		/// </summary>
		private static bool NamesMatch([In] ref SearchOptionsState options, [In] string A, [In] string B)
		{
			bool Result = (options.CaseSensitive && System.String.CompareOrdinal(A, B) == 0) || (!options.CaseSensitive && System.String.CompareOrdinal(SysUtils.UpperCase(A), SysUtils.UpperCase(B)) == 0);
			return Result;
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GroupsFactory : TOwnedCollection.OwnedCollectionFactory
		{
			public GroupsFactory()
			{
				// Records the type this factory produces and chains to the base collection factory
				// as its parent.
				FInstanceTypeHandle = typeof(TSeriesGroups).TypeHandle;
				FClassParent = TOwnedCollection.OwnedCollectionFactory.Instance;
			}

			public virtual object CreateInstance(System.MarshalByRefObject AOwner, [TAliasType(typeof(TCollectionItem.CollectionItemClass))] TCollectionItem.CollectionItemClass ItemClass)
			{
				object Result = new TSeriesGroups(AOwner, ItemClass);
				return Result;
			}
		}
	}
}
