/*
 * Sets up the circular gauge series when the type loads. The static constructor fills a shared
 * zero point, forces the static constructors of the types it depends on to run first, queues
 * Finalization as an exit procedure, and then registers the editor class and the series class.
 * Finalization removes the series registration at exit, so registering and removing both use the
 * same series instance.
 */
using System;
using System.Runtime.CompilerServices;
using Borland;
using Borland.Vcl;
using Borland.Delphi;
using TeeProCo.Units;
using Chart.Units;
using TeeLinearGauge.Units;
using TeeNumericGauge.Units;

namespace TeeCircularGauge.Units
{

	public sealed class TeeCircularGauge
	{
		
		/// <summary>
		/// Origin point (0,0), filled in first by the static constructor.
		/// </summary>
		internal static Borland.Vcl.TPoint TeeZeroPoint;
		static TeeCircularGauge()
		{
			Borland.Vcl.TPoint zeroPoint;
			zeroPoint.X = 0;
			zeroPoint.Y = 0;
			TeeZeroPoint = zeroPoint;
			// Forces each listed type's static constructor to run now, in this order, so their
			// shared state exists before this type registers anything. RunClassConstructor does
			// nothing for a type whose constructor has already run.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeLinearGauge.Units.TeeLinearGauge).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeNumericGauge.Units.TeeNumericGauge).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(TeePoEdi.Units.TeePoEdi).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
			// Finalization is queued before registration, so the series is removed from the chart
			// registry when the exit procedures run.
			Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterDesignComponents();
		}

		public static void Finalization()
		{
			// UnRegisterTeeSeries takes an array, so the single series class is wrapped in a
			// one-element array.
			TeEngine.TChartSeries.SeriesClass[] seriesClasses = new TeEngine.TChartSeries.SeriesClass[1];
			seriesClasses[0] = TCircularGauge.CircularGaugeSeries.Instance;
			Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
		}

		public static void RegisterDesignComponents()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TCircularGaugeEditor.CircularGaugeEditorFactory.Instance);
			// Adds the series class to the chart's series registry under the circular gauge title
			// and the gauges gallery group. Finalization later removes this same instance.
			Chart.Units.Chart.RegisterTeeSeries(TCircularGauge.CircularGaugeSeries.Instance, TeeProCo.Units.TeeProCo.TeeMsg_CircularGauge, TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges, 1);
		}

		private static class EditorHolder
		{
			private static TCircularGaugeEditor TCircularGaugeEditor;
		}
	}
}
