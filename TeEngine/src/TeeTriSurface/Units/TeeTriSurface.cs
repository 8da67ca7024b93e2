/*
 * Adds the triangle-surface series type to the chart gallery when this type is first used, and
 * removes it in Finalization. The static constructor initializes the dependent units, including
 * TeeSurfa and TeeProCo. It then passes Finalization to the System unit as a _FinalizeHandler and
 * calls RegisterTriSurfaceSeries. Both methods name the same class,
 * TTriSurfaceSeries.SeriesFactory.coe.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using TeEngine;

namespace TeeTriSurface.Units
{
	public sealed class TeeTriSurface
	{
		static TeeTriSurface()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeTriSurface.Units.TeeTriSurface).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeSurfa.Units.TeeSurfa).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			RegisterTriSurfaceSeries();
		}

		public static void Finalization()
		{
			// This one-element array must name the class that RegisterTriSurfaceSeries registers,
			// so that UnRegisterTeeSeries removes that entry.
			TChartSeries.SeriesClass[] RegisterClasses = new TChartSeries.SeriesClass[1]
			{
				TTriSurfaceSeries.SeriesFactory.coe
			};
			Chart.Units.Chart.UnRegisterTeeSeries(RegisterClasses);
		}

		public static void RegisterTriSurfaceSeries()
		{
			// The series is registered with TeeMsg_GalleryTriSurface and TeeMsg_Gallery3D as its
			// two strings. Both come from TeeProCo, which the static constructor initializes
			// before this call.
			Chart.Units.Chart.RegisterTeeSeries((TChartSeries.SeriesClass)TTriSurfaceSeries.SeriesFactory.coe, TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
		}
	}
}
