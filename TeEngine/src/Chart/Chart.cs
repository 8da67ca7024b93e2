/*
 * Typed list wrappers for chart legend items, registered series types and tool types, plus a
 * record of saved axis scale settings. The legend item list fills gaps on read, so indexing past
 * the end grows the list and creates an item for any slot that is still empty. Clearing the legend
 * list frees every item and then asks the owning chart, if there is one, to repaint. Clearing the
 * series type list frees its entries too.
 */
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi.System;
using Borland.Delphi;
using TeeProcs;
using TeEngine;
using Borland.Delphi.Classes;
using System.Collections.Generic;
using Borland.Delphi.Exceptions;
using Borland.Vcl.Db;
using Borland.Vcl.Classes;
namespace Chart
{
    [Borland.Delphi.TUnitNameAttribute("Chart")]
    public sealed partial class TLegendItems : Borland.Vcl.TList
    {
        internal bool FCustom;
        /// <summary>
        /// Frees each entry before emptying the list. Reading through the indexer means a
        /// still-empty slot first gets an item created, and that item is then freed with the rest.
        /// </summary>
        internal void ClearItems()
        {
            int last = this.Count - 1;
            for (int i = 0; i <= last; i++)
                this[i].Free();
            base.Clear();
        }
        /// <summary>
        /// Pads the list with empty slots up to Index, then creates an item the first time a slot
        /// is read. For example, with two items and Index 4, three empty slots are added (2, 3 and
        /// 4) and only slot 4 gets a new item; slots 2 and 3 stay empty until they are read.
        /// </summary>
        internal TLegendItem Get(int Index)
        {
            while (Index > this.Count - 1)
                Add(default);
            TLegendItem item = default;
            item = base[Index] as TLegendItem;
            if (item == null)
            {
                item = new TLegendItem();
                item.ILegend = ILegend;
                base[Index] = item;
            };
            return item;
        }
        public override void Clear()
        {
            ClearItems();
            TTeeCustomShapeBrushPen legend = default;
            legend = ILegend;
            // The repaint runs only after the items are freed, so the chart redraws without them;
            // a legend with no parent chart is not repainted.
            if (legend.ParentChart != null)
                legend.ParentChart.Invalidate();
        }
        [Browsable(false)]
        public bool Custom
        {
            get
            {
                return FCustom;
            }

            set
            {
                FCustom = value;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TLegendItem this[int Index]
        {
            get
            {
                TLegendItem result = Get(Index);
                return result;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("Chart"), StructLayout(LayoutKind.Auto)]
    public struct TAxisSavedScales
    {
        public bool Auto;
        public bool AutoMin;
        public bool AutoMax;
        public double Min;
        public double Max;
    }

    [Borland.Delphi.TUnitNameAttribute("Chart")]
    public class TTeeSeriesTypes : Borland.Vcl.TList
    {
        internal TTeeSeriesType Get(int Index)
        {
            TTeeSeriesType result = (object)(this.List[Index]) as TTeeSeriesType;
            return result;
        }
        public override void Clear()
        {
            int last = this.Count - 1;
            for (int i = 0; i <= last; i++)
                this[i].Free();
            base.Clear();
        }
        /// <summary>
        /// Returns the first entry with the given series class and no function class, or null when
        /// none matches, so entries that pair a series with a function are skipped.
        /// </summary>
        public TTeeSeriesType Find(TChartSeries.SeriesClass ASeriesClass)
        {
            int last = this.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                TTeeSeriesType seriesType = this[i];
                if (object.Equals(seriesType.SeriesClass, (object)(ASeriesClass)) && seriesType.FunctionClass == null)
                    return seriesType;
            }
            return null;
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TTeeSeriesType this[int Index]
        {
            get
            {
                TTeeSeriesType result = Get(Index);
                return result;
            }
        }

    }

    [Borland.Delphi.TUnitNameAttribute("Chart")]
    public class TTeeToolTypes : Borland.Vcl.TList
    {
        internal TTeeCustomTool.TeeTool Get(int Index)
        {
            // An entry that isn't a tool type comes back as null instead of throwing.
            TTeeCustomTool.TeeTool result = (object)(Borland.Delphi.Units.System.@__nef0726f7190bd53527b35cfc(this.List[Index])) as TTeeCustomTool.TeeTool;
            return result;
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TTeeCustomTool.TeeTool this[int Index]
        {
            get
            {
                TTeeCustomTool.TeeTool result = Get(Index);
                return result;
            }
        }
    }

    public class ChartTypeModifier : Borland.Delphi.TUniqueTypeModifier
    {
    }

}
