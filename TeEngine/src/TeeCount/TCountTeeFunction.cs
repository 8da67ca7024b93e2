/*
 * Counts points. Calculate returns the length of the series' value list when First is -1,
 * otherwise the size of the inclusive First..Last range. CalculateMany counts how many series in a
 * list hold a value at ValueIndex.
 */
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Delphi;
using Borland.Vcl;
using Series;
using TeeGDIPlus;
using TeEngine;
using TeCanvas;
using TeePenDlg;
using Borland.Vcl.Messages;
namespace TeeCount
{
	/// <summary>Returns the number of points in a Series</summary>
    [Borland.Delphi.TUnitNameAttribute("TeeCount")]
	public class TCountTeeFunction : TTeeFunction
	{
		public override double Calculate(TChartSeries Series, int First, int Last)
		{
			double iresult = 0;
			if (First == -1)
				iresult = ValueList(Series).Count;
			else
				iresult = Last - First + 1;
			return iresult;
		}

		public override double CalculateMany(TList SeriesList, int ValueIndex)
		{
			int t;
			double iresult = 0;
			for (t = 0; t <= SeriesList.Count - 1; t++)
			{
				// A series counts only if its value list reaches past ValueIndex, so shorter
				// series are skipped and an empty list gives 0.
				if (ValueList(SeriesList.get_Items(t) as TChartSeries).Count > ValueIndex)
					iresult = iresult + 1;
			}
			return iresult;
		}

		public TCountTeeFunction(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
