/*
 * Adds the calendar series to the chart unit's series registry when the class is first
 * initialized, and arranges for it to be removed at finalization. The static constructor first
 * forces the dependent units' class constructors to run, then registers Finalization, then
 * performs the registration. Finalization undoes exactly the registration that
 * RegisterCalendarSeries makes.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
 
namespace TeeCalendar.Units
{
public sealed class TeeCalendar
{
static TeeCalendar()
{
	RuntimeHelpers.RunClassConstructor(typeof(TeeCalendar).TypeHandle);
	// Each call runs that unit's static constructor if it has not run yet, so the chart and
	// message units are initialized before the registration below reads from them.
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
	// Finalization is handed to RegisterFinalization so that the series added on the next line can
	// be removed again later.
	Borland.Delphi.Units.System.RegisterFinalization(new _FinalizeHandler(Finalization));
RegisterCalendarSeries();
}
#region Methods

public static void Finalization()
{
// UnRegisterTeeSeries takes an array, so the single registry instance is wrapped in a one-element
// array.
TeEngine.TChartSeries.SeriesClass[] initVar0_Va = new TeEngine.TChartSeries.SeriesClass[1];
initVar0_Va[0] = TCalendarSeries.CalendarSeriesRegistry.Instance;
Chart.Units.Chart.UnRegisterTeeSeries(initVar0_Va);
}

public static void RegisterCalendarSeries()
{
// The series is registered under the TeeMsg_CalendarSeries and TeeMsg_GallerySamples messages, the
// same registry instance that Finalization later removes.
Chart.Units.Chart.RegisterTeeSeries(TCalendarSeries.CalendarSeriesRegistry.Instance, TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries, TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples, 1);
}

#endregion Methods
}
}
