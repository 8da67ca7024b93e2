/*
 * Adds the wind-rose and clock series types to the chart gallery when this type is first used, and
 * removes them in Finalization. The static constructor initializes the dependent units, including
 * TeeProCo, whose gallery strings are read later. It then passes Finalization to the System unit
 * as a _FinalizeHandler and calls RegisterRoseGallery.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using TeEngine;

namespace TeeRose.Units
{
	public sealed class TeeRose
	{
		static TeeRose()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeRose.Units.TeeRose).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeePolar.Units.TeePolar).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterRoseGallery();
		}

		public static void Finalization()
		{
			// This array must list exactly the classes that RegisterRoseGallery registers,
			// TWindRoseSeries.abd.cok and TClockSeries.abf.com, so that UnRegisterTeeSeries
			// removes the same entries.
			TChartSeries.SeriesClass[] RegisterClasses = new TChartSeries.SeriesClass[2]
			{
				TWindRoseSeries.abd.cok,
				TClockSeries.abf.com
			};
			Chart.Units.Chart.UnRegisterTeeSeries(RegisterClasses);
		}

		public static void RegisterRoseGallery()
		{
			// Both series share TeeMsg_GallerySamples as their second string and differ only in
			// the first. These strings come from TeeProCo, whose class constructor has already run
			// in the static constructor before this call.
			Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)TWindRoseSeries.abd.cok, TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose, TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples, 1);
			Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)TClockSeries.abf.com, TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock, TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples, 1);
		}
	}
}
