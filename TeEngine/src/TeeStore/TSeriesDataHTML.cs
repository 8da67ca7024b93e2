/*
 * Builds an HTML table from chart series data, with one table row per point index. AsString calls
 * Prepare, opens a bordered table, adds a header row when IncludeHeader is set, then appends the
 * base class output before closing the table. PointToString wraps the cells that BuildRowCells
 * makes for one index in a table row. The header and the cells come either from the single FSeries
 * or from every series of FChart. Both builders test the IFormat flags and the FirstSeriesLabels
 * rule in the same order, so each title sits above its own column.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace TeeStore
{
	[TUnitName("TeeStore")]
	public class TSeriesDataHTML : TSeriesData
	{
		#region Delphi Class Support
		/// <summary>
		/// Class descriptor that links TSeriesDataHTML to the parent descriptor cfs and creates new
		/// instances through CreateInstance.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HtmlSeriesClass : TSeriesData.SeriesDataClass
		{
			public HtmlSeriesClass()
			{
				FInstanceTypeHandle = typeof(TSeriesDataHTML).TypeHandle;
				FClassParent = TSeriesData.SeriesDataClass.cfs;
			}

			static HtmlSeriesClass()
			{
				// Stores one shared descriptor in cfv, then forces TSeriesDataHTML's static
				// constructor to run so the outer type is initialized as well.
				cfv = new TSeriesDataHTML.HtmlSeriesClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSeriesDataHTML).TypeHandle);
			}

			public override object CreateInstance(Chart.TCustomChart AChart, [DefaultParameterValue(null)] TeEngine.TChartSeries ASeries)
			{
				object Result = new TSeriesDataHTML(AChart, ASeries);
				return Result;
			}
		}
		#endregion

		protected internal override string PointToString(int Index)
		{
			StoreIndexHolder Point;
			Point.Index = Index;
			// StoreIndexHolder carries the point index by ref into the cell builders.
			string Result = "<tr>" + BuildRowCells(ref Point, this) + "</tr>";
			return Result;
		}

		public override string AsString()
		{
			Prepare();
			// Lines end in CR followed by LF.
			string Result = "<table border=\"1\">\r" + "\n";
			if (IncludeHeader)
			{
				Result = Result + BuildHeaderRow(this) + "\r" + "\n";
			}
			// The base output goes between the optional header and the closing tag.
			Result = Result + base.AsString() + "\r" + "\n" + "</table>";
			return Result;
		}

        static TSeriesDataHTML()
        {
            // Runs the static initializer of the TeeStore units type before this class is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeStore.Units.TeeStore).TypeHandle);
        }

        public TSeriesDataHTML(Chart.TCustomChart AChart, [DefaultParameterValue(null)] TeEngine.TChartSeries ASeries)
            : base(AChart, ASeries)
        {
        }

        private static string BuildHeaderRow ([In] TSeriesDataHTML Self)
		{
			int ISeries;
			string Result;
			Result = "<tr>";
			if (Self.IncludeIndex)
			{
				Result = Result + "<td>" + TeeConst.Units.TeeConst.TeeMsg_Index + "</td>";
			}
			// FSeries takes precedence over FChart; if both are null, the header holds only the
			// optional index cell.
			if (Self.FSeries != null)
			{
				Result = Result + BuildSeriesHeader(Self, Self.FSeries);
			}
			else
			  if (Self.FChart != null)
			{
				ISeries = 0;
				for (int stop = Self.FChart.SeriesCount() - 1, _for = ISeries; _for <= stop; _for++)
				{
					Result = Result + BuildSeriesHeader(Self, Self.FChart[_for]);
				}
			}
			Result = Result + "</tr>";
			return Result;
		}

		private static string BuildSeriesHeader ([In] TSeriesDataHTML Self, TeEngine.TChartSeries ASeries)
		{
			StoreTextResult Header;
			Header.Result = "";
			// With FirstSeriesLabels set, only the series at position 0 of its chart's SeriesList
			// gets a label column. For example, with three series the label column appears once.
			if ((Self.IFormat & TeEngine.TeeFormatFlag.tfLabel) != 0)
			{
				if (!Self.FirstSeriesLabels || ASeries.ParentChart.SeriesList.IndexOf(ASeries) == 0)
				{
					AddColumnTitle(ref Header, TeeConst.Units.TeeConst.TeeMsg_Text);
				}
			}
			if ((Self.IFormat & TeEngine.TeeFormatFlag.tfColor) != 0)
			{
				AddColumnTitle(ref Header, TeeConst.Units.TeeConst.TeeMsg_Colors);
			}
			if ((Self.IFormat & TeEngine.TeeFormatFlag.tfNoMandatory) != 0)
			{
				AddColumnTitle(ref Header, ASeries.NotMandatoryValueList.Name);
			}
			// A series with exactly two value lists gets one column titled with its series title.
			// Otherwise the mandatory list's name comes first, then the names of the lists at
			// positions 2 and up. For example, four lists give three columns.
			if (ASeries.ValuesList.Count == 2)
			{
				AddColumnTitle(ref Header, TeEngine.Units.TeEngine.SeriesTitleOrName(ASeries));
			}
			else
			{
				AddColumnTitle(ref Header, ASeries.MandatoryValueList.Name);
				int _for, stop, SubIndex;
				for (stop = ASeries.ValuesList.Count - 1, _for = 2, SubIndex = _for; _for <= stop; _for++, SubIndex++)
				{
					AddColumnTitle(ref Header, ASeries.ValuesList[SubIndex].Name);
				}
			}
			return Header.Result;
		}

		/// <summary>
		/// Header is passed by ref so that successive calls add to the same text.
		/// </summary>
		private static void AddColumnTitle ([In] ref StoreTextResult Header, [In] string ColTitle)
		{
			Header.Result = Header.Result + "<td>" + ColTitle + "</td>";
		}

		private static string BuildRowCells ([In] ref StoreIndexHolder Point, [In] TSeriesDataHTML Self)
		{
			int ISeries;
			string Result;
			if (Self.IncludeIndex)
			{
				Result = "<td>" + TeeProcs.Units.TeeProcs.TeeStr(Point.Index) + "</td>";
			}
			else
			Result = "";
			if (Self.FSeries != null)
			{
				Result = Result + BuildSeriesCells(ref Point, Self, Self.FSeries);
			}
			else
			{
				ISeries = 0;
				// Each series in the chart adds its own cells in chart order, matching the
				// header's order.
				for (int stop = Self.FChart.SeriesCount() - 1, _for = ISeries; _for <= stop; _for++)
				{
					Result = Result + BuildSeriesCells(ref Point, Self, Self.FChart[_for]);
				}
			}
			return Result;
		}

		private static string BuildSeriesCells ([In] ref StoreIndexHolder Point, [In] TSeriesDataHTML Self, TeEngine.TChartSeries ASeries)
		{
			SeriesValueContext Context;
			Context.ASeries = ASeries;
			string Result = "";
			// A series with fewer points than Index gets empty cells, as many as the filled branch
			// would write. For example, a series with 3 points at Index 5 still fills its columns,
			// and the table stays aligned.
			if (Context.ASeries.XValues.Count - 1 < Point.Index)
			{
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfLabel) != 0)
				{
					if (!Self.FirstSeriesLabels || Context.ASeries.ParentChart.SeriesList.IndexOf(Context.ASeries) == 0)
					{
						Result = Result + "<td></td>";
					}
				}
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfColor) != 0)
				{
					Result = Result + "<td></td>";
				}
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfNoMandatory) != 0)
				{
					Result = Result + "<td></td>";
				}
				Result = Result + "<td></td>";
				for (int SubIndex = 2; SubIndex <= Context.ASeries.ValuesList.Count - 1; SubIndex++)
				{
					Result = Result + "<td></td>";
				}
			}
			else
			{
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfLabel) != 0)
				{
					if (!Self.FirstSeriesLabels || Context.ASeries.ParentChart.SeriesList.IndexOf(Context.ASeries) == 0)
					{
						Result = Result + "<td>" + Context.ASeries.Labels[Point.Index] + "</td>";
					}
				}
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfColor) != 0)
				{
					// The point's color is written as hex text.
					Result = Result + "<td>" + TeeStore.Units.TeeStore.ColorToHex(Context.ASeries.get_ValueColor(Point.Index)) + "</td>";
				}
				if ((Self.IFormat & TeEngine.TeeFormatFlag.tfNoMandatory) != 0)
				{
					Result = Result + ValueCell(ref Context, Self, Context.ASeries.NotMandatoryValueList.Value[Point.Index]);
				}
				Result = Result + ValueCell(ref Context, Self, Context.ASeries.MandatoryValueList.Value[Point.Index]);
				int _for3, stop3, SubIndex3;
				// Adds one cell for each value list at positions 2 and up, in the same order as
				// their header titles.
				for (stop3 = Context.ASeries.ValuesList.Count - 1, _for3 = 2, SubIndex3 = _for3; _for3 <= stop3; _for3++, SubIndex3++)
				{
					Result = Result + ValueCell(ref Context, Self, Context.ASeries.ValuesList[SubIndex3].Value[Point.Index]);
				}
			}
			return Result;
		}

		private static string ValueCell ([In] ref SeriesValueContext Context, [In] TSeriesDataHTML Self, [In] double Value)
		{
			// The number is formatted by ValueToString for the owning series.
			string Result = "<td>" + Self.ValueToString(Context.ASeries, Value) + "</td>";
			return Result;
		}
	}
}
