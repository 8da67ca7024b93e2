/*
 * Provides polygon area and centroid helpers for point arrays, and registers the map series with
 * the chart unit when the class initializes. PolygonCentroid calls PolygonArea to get the
 * magnitude of the area and takes its sign from its own running sum. The static constructor
 * initializes the dependent units, registers Finalization, and then registers the series;
 * Finalization removes that same series.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
 
namespace TeeMapSeries.Units
{

public sealed class TeeMapSeries
{
static TeeMapSeries()
{
	RuntimeHelpers.RunClassConstructor(typeof(TeeMapSeries).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
	RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
	Borland.Delphi.Units.System.RegisterFinalization(new _FinalizeHandler(Finalization));
RegisterMapSeries();
}
#region Type Definitions

private static class MapPolygonHolder
	{
		private static TTeePolygon TTeePolygon;
	}

#endregion Type Definitions
#region Methods

/// <summary>
/// Shoelace formula: adds x[k]*y[k+1] - y[k]*x[k+1] for every vertex, wrapping the last vertex back
/// to the first with % n, then halves the absolute value. For the square (0,0),(2,0),(2,2),(0,2)
/// the terms are 0, 4, 4 and 0, so the sum is 8 and the result is 4. A null or empty array skips
/// the loop and returns 0.
/// </summary>
public static double PolygonArea([In] Borland.Vcl.TPoint[] P)
{
double Result = 0;
int k, n;
Result = 0.0;
int tv0 = P != null ? P.Length : 0;
int tv1 = 0;
int tv2 = tv0 - 1;
if (tv1 <= tv2)
{
int tv3 = tv2 - tv1 + 1;
n = tv0;
k = tv1;
do
{
Result = Result + P[k].X * P[(k + 1) % n].Y - P[k].Y * P[(k + 1) % n].X;
k++;
} while (--tv3 > 0) ;
}
// Abs makes the result independent of the vertex order, whether the polygon winds clockwise or
// counter-clockwise.
Result = Math.Abs(Result * 0.5);
return (Result);
}


/// <summary>
/// For three or more points this uses the polygon centroid formula, which weights each edge by its
/// cross product. For two points it returns the midpoint, and for one point it returns that point.
/// For a null or empty array, the value built by new _POINTFLOAT() is returned unchanged.
/// </summary>
public static _POINTFLOAT PolygonCentroid([In] Borland.Vcl.TPoint[] P)
{
int k, n;
double Area;
double Det;
double SignedArea = 0.0;
_POINTFLOAT Result = new _POINTFLOAT();
int tv0 = P != null ? P.Length : 0;
n = tv0;
if (n > 2)
{
Result.x = 0.0f;
Result.y = 0.0f;
int tv1 = 0;
int tv2 = n - 1;
if (tv1 <= tv2)
{
int tv3 = tv2 - tv1 + 1;
k = tv1;
do
{
Det = P[k].X * P[(k + 1) % n].Y - P[(k + 1) % n].X * P[k].Y;
SignedArea = SignedArea + Det;
Result.x = (float) (Result.x + (P[k].X + P[(k + 1) % n].X) * Det);
Result.y = (float) (Result.y + (P[k].Y + P[(k + 1) % n].Y) * Det);
k++;
} while (--tv3 > 0) ;
}
// PolygonArea returns |sum|/2, so multiplying by 6 gives 3*|sum|, which is the 6A divisor. Taking
// the sign from SignedArea makes the result correct for either winding. For the square, the x and
// y sums are both 24, Area is 24, and the centroid is (1,1).
Area = PolygonArea(P) * 6.0;
if (SignedArea < 0.0) Area = -Area;
// A zero area, as with collinear points, would cause a division by zero. Using 6 keeps the
// division finite.
if (Area == 0.0f)
{
Area = 6.0;
}
Det = 1.0 / Area;
Result.x = (float) (Result.x * Det);
Result.y = (float) (Result.y * Det);
}
else if (n > 1)
{
Result.x = (float) ((P[1].X + P[0].X) * 0.5);
Result.y = (float) ((P[1].Y + P[0].Y) * 0.5);
}
else if (n > 0)
{
Result.x = (float) P[0].X;
Result.y = (float) P[0].Y;
}
return (Result);
}


/// <summary>
/// Removes the map series factory that RegisterMapSeries added, passing it as a one-element array.
/// </summary>
public static void Finalization()
{
TeEngine.TChartSeries.SeriesClass[] initVar0_Va = new TeEngine.TChartSeries.SeriesClass[1];
initVar0_Va[0] = TMapSeries.MapSeriesFactory.Instance;
Chart.Units.Chart.UnRegisterTeeSeries(initVar0_Va);
}

public static void RegisterMapSeries()
{
// The factory is registered under the TeeMsg_GalleryMap and TeeMsg_GalleryExtended messages.
Chart.Units.Chart.RegisterTeeSeries(TMapSeries.MapSeriesFactory.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 1);
}

#endregion Methods
}
}
