/*
 * Typed view over a plain list of theme classes: the read-only Theme indexer returns the entry at
 * Index cast to ChartThemeClass, or null when the stored item is not one.
 */
using System;
using Borland.Vcl;
namespace TeeThemes
{
	public class TThemesList  :  Borland.Vcl.TList
	{
		internal Chart.TChartTheme.ChartThemeClass GetTheme( int Index )
		{
			Chart.TChartTheme.ChartThemeClass result = ( base[Index] as Chart.TChartTheme.ChartThemeClass );
			return result;
		}
		[System.ComponentModel.Browsable( false ), System.Runtime.CompilerServices.IndexerName( "Theme" )]
		public Chart.TChartTheme.ChartThemeClass this[int Index]
		{
			get
			{
				Chart.TChartTheme.ChartThemeClass result = GetTheme( Index );
				return result;
			}
		}
	}
}
