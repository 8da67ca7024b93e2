/*
 * Keeps the table of chart tool types, registers it with the chart unit on first use and
 * unregisters it in Finalization, and clamps a series' value-index range for callers. The static
 * constructor first sets TeeDrawLineClass and fills Tools with seventeen entries. It then
 * initializes the dependent units, passes Finalization to the System unit as a _FinalizeHandler
 * and calls RegisterTools. RegisterTools and Finalization both pass the shared Tools array, so its
 * contents decide what is added and later removed.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using TeEngine;

namespace TeeTools.Units
{
	public sealed partial class TeeTools
	{
		public const byte TeeClickTolerance = 3;

		static TeeTools()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeTools.Units.TeeTools).TypeHandle);
			TeeDrawLineClass = TDrawLine.zs.cna;
			// Tools must be filled before RegisterTools runs at the end of this constructor,
			// because both RegisterTools and Finalization read it. Any entry placed here is both
			// registered and unregistered.
			Tools = new TTeeCustomTool.TeeTool[17]
			{
				TCursorTool.aaa.cnh,
				TDragMarksTool.DragMarksToolInfo.cni,
				TAxisArrowTool.aac.cnj,
				TDrawLineTool.zt.cnb,
				TNearestTool.aad.cnk,
				TColorBandTool.aae.cnl,
				TColorLineTool.aaf.cnm,
				TRotateTool.aag.cnn,
				TChartImageTool.ChartImageToolFactory.cnp,
				TMarksTipTool.MarksTipToolFactory.cnq,
				TAnnotationTool.AnnotationToolFactory.instance,
				TSeriesAnimationTool.aao.cnv,
				TGridBandTool.GridBandToolInfo.cnw,
				TAxisScrollTool.AxisScrollToolInfo.cny,
				TRectangleTool.aas.cnz,
				TClipSeriesTool.ClipSeriesToolFactory.coa,
				TFullScreenTool.FullScreenToolFactory.cob
			};
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeFilters.Units.TeeFilters).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeExport.Units.TeeExport).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeAntiAlias.Units.TeeAntiAlias).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeGDIPlus.Units.TeeGDIPlus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterTools();
		}

		/// <summary>
		/// Clamps FirstValueIndex and LastValueIndex into the range of XValues and reports whether
		/// that range can be used. Example: with 5 X values, FirstValueIndex -1 and LastValueIndex
		/// 7, AMin becomes 0, AMax becomes 4 and the result is true.
		/// </summary>
		internal static bool TeeGetFirstLastSeries(TChartSeries Series, out int AMin, out int AMax)
		{
			AMin = Series.FirstValueIndex;
			if (AMin < 0)
			{
				AMin = 0;
			}
			// A negative LastValueIndex, or one at or past Count, is replaced by the last valid
			// index, Count - 1.
			AMax = Series.LastValueIndex;
			if (AMax < 0)
			{
				AMax = Series.XValues.Count - 1;
			}
			else if (AMax >= Series.XValues.Count)
			{
				AMax = Series.XValues.Count - 1;
			}
			bool minValid;
			// An empty series gives false, with AMax then -1 and AMin at least 0.
			if (Series.XValues.Count > 0)
			{
				minValid = AMin <= Series.XValues.Count;
			}
			else
			{
				minValid = false;
			}
			bool result;
			if (minValid)
			{
				result = AMax <= Series.XValues.Count;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public static void Finalization()
		{
			// This passes the same Tools array that RegisterTools passed, so the set removed
			// matches the set added.
			Chart.Units.Chart.UnRegisterTeeTools(Tools);
		}

		public static void RegisterTools()
		{
			Chart.Units.Chart.RegisterTeeTools(Tools);
		}
	}
}
