/*
 * Fills list controls used by a function editor: a combo box of series types that supply only a
 * function, and string lists of series that can act as data sources for a given series.
 * FillSeriesSources packs its arguments into a FunctionItemsState and passes it by reference
 * through the helpers. Those helpers walk the component tree under the series' owner and add each
 * valid source through AddSeriesItem. In an MDI application the walk runs only when the active MDI
 * child holds a chart component. The static constructor forces the dependent units' initialization
 * before InitializeModule runs.
 */
namespace TeeFuncEdit.Units
{
   using System;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using Borland.Vcl;
   using TeEngine;
   using Chart;
   
   public sealed class TeeFuncEdit
   {
      static TeeFuncEdit()
      {
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeSelectList.Units.TeeSelectList).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeEdiPeri.Units.TeeEdiPeri).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeSourceEdit.Units.TeeSourceEdit).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
         RuntimeHelpers.RunClassConstructor(typeof(TeeGally.Units.TeeGally).TypeHandle);
         InitializeModule();
      }
      
      /// <summary>
      /// Rebuilds the combo's items between BeginUpdate and EndUpdate so the control is not redrawn
      /// for each addition.
      /// </summary>
      internal static void FillTeeFunctions(TComboBox ACombo)
      {
         TStrings items = ACombo.Items;
         items.BeginUpdate();
         items.Clear();
         // The first entry is the "none" message and carries no object, so callers can tell it
         // apart from real function entries.
         items.Add(TeeConst.Units.TeeConst.TeeMsg_FunctionNone);
         int count = Chart.Units.Chart.TeeSeriesTypes.Count;
         for (int t = 0; t < count; t++)
         {
            TTeeSeriesType seriesType = Chart.Units.Chart.TeeSeriesTypes[t];
            // Only types with a function class and no series class are listed, and a function
            // class already attached to an item is skipped; two types sharing one function class
            // therefore yield one entry.
            if ((seriesType.FunctionClass != null) && (seriesType.SeriesClass == null) && (items.IndexOfObject(seriesType.FunctionClass) == -1))
               items.AddObject(TeeProcs.Units.TeeProcs.ReplaceChar(seriesType.Description, TeEngine.Units.TeEngine.TeeLineSeparator, ' '), seriesType.FunctionClass);
         }
         items.EndUpdate();
      }
      
      /// <summary>
      /// Adds ASeries only when the parent chart of TheSeries accepts it as a data source, using
      /// its title or name, with Prefix and a space before it if Prefix is not empty.
      /// </summary>
      internal static void AddSeriesItem(ref FunctionItemsState state, TChartSeries ASeries, string Prefix)
      {
         if (state.TheSeries.ParentChart.IsValidDataSource(state.TheSeries, ASeries))
         {
            string text = TeEngine.Units.TeEngine.SeriesTitleOrName(ASeries);
            if (!string.IsNullOrEmpty(Prefix))
               text = Prefix + " " + text;
            // AItems2 gets every valid source, while AItems skips series already in
            // TheSeries.DataSources unless AddCurrent is set; with AddCurrent false, a series that
            // is already a source lands only in AItems2.
            if (state.AItems2 != null)
               state.AItems2.AddObject(text, ASeries);
            if (state.AddCurrent || (state.TheSeries.DataSources.IndexOf(ASeries) == -1))
            {
               if (state.AItems != null)
                  state.AItems.AddObject(text, ASeries);
            }
         }
      }
      
      /// <summary>
      /// Recurses through every owned component depth first; Prefix applies only to direct
      /// children, since deeper levels receive an empty prefix.
      /// </summary>
      internal static void AddChildSeries(ref FunctionItemsState state, Component Component, string Prefix)
      {
         int count = TComponentHelper.get_ComponentCount(Component);
         for (int t = 0; t < count; t++)
         {
            Component child = TComponentHelper.get_Components(Component, t);
            if (child is TChartSeries)
               AddSeriesItem(ref state, (TChartSeries)child, Prefix);
            // A series is itself walked too, so series owned by another series are found as well.
            AddChildSeries(ref state, child, "");
         }
      }
      
      /// <summary>
      /// The null checks short-circuit, so a missing application or main form yields false instead
      /// of failing.
      /// </summary>
      internal static Boolean IsMdiFormStyle()
      {
         return (Borland.Vcl.Units.Forms.Application != null)
            && (Borland.Vcl.Units.Forms.Application.MainForm != null)
            && (Borland.Vcl.Units.Forms.Application.MainForm.FormStyle == TFormStyle.fsMDIForm);
      }
      
      /// <summary>
      /// Scans the active MDI child for any chart component and stops at the first one; with no
      /// active child the count is zero and nothing is added.
      /// </summary>
      internal static void AddSeriesFromMdiChart(ref FunctionItemsState state)
      {
         TForm child = Borland.Vcl.Units.Forms.Application.MainForm.ActiveMDIChild;
         int count = (child == null) ? 0 : TComponentHelper.get_ComponentCount(child);
         for (int t = 0; t < count; t++)
         {
            if (TComponentHelper.get_Components(child, t) is TCustomChart)
            {
               // On a match the walk starts from the owner of TheSeries, as in the non-MDI path,
               // and it is skipped when that owner is null.
               if (TComponentHelper.get_Owner(state.TheSeries) != null)
                  AddChildSeries(ref state, TComponentHelper.get_Owner(state.TheSeries), "");
               break;
            }
         }
      }
      
      /// <summary>
      /// Either list may be null and is then left untouched; nothing clears the lists first, so
      /// items are appended.
      /// </summary>
      public static void FillSeriesSources(TStrings AItems, TStrings AItems2, TChartSeries TheSeries, Boolean AddCurrent)
      {
         FunctionItemsState state = new FunctionItemsState();
         state.AddCurrent = AddCurrent;
         state.TheSeries = TheSeries;
         state.AItems2 = AItems2;
         state.AItems = AItems;
         // The struct is passed by ref so every helper works on this one instance rather than on
         // copies.
         if (IsMdiFormStyle())
            AddSeriesFromMdiChart(ref state);
         else if (TComponentHelper.get_Owner(state.TheSeries) != null)
            AddChildSeries(ref state, TComponentHelper.get_Owner(state.TheSeries), "");
      }
      
      /// <summary>
      /// Has an empty body; the static constructor calls it last.
      /// </summary>
      public static void InitializeModule()
      {
      }
      
   }
   
}
namespace TeeFuncEdit
{
   /// <summary>
   /// The series whose sources are listed. It stands here, beside its users, as its type is the
   /// chart engine's.
   /// </summary>
   internal partial struct FunctionItemsState
   {
      public TeEngine.TChartSeries TheSeries;
   }
}
