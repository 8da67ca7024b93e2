/*
 * Registers fourteen map gallery entries that share one series factory, each with its own title
 * string from TeeProCo and a sub-index from 0 to 13, and registers an editor class with the VCL
 * class registry. The static constructor forces the dependency units' class constructors to run
 * first, passes Finalization to a runtime hook, and then calls RegisterGalleryItems, so
 * registration happens when the class is first used. Finalization hands the shared factory to
 * UnRegisterTeeSeries.
 */
using System;
using System.Drawing;
using Borland.Vcl;
using TeeProCo.Units;
using Borland.Delphi;
using Chart.Units;
using TeCanvas.Units;
using TeeWorldSeries.Units;

namespace TeeWorldSeries.Units
{
    /// <summary>A class from the TeeWorldSeries unit.</summary>
	public sealed class TeeWorldSeries
	{
        /// <summary>
        /// Every entry passes the same factory, null as the second argument, the TeeMsg_GalleryMaps
        /// text and the constant 1; only Title and SubIndex differ between calls. Title is taken by
        /// ref, but this method only reads it.
        /// </summary>
        internal static void RegisterWorld(ref String Title, int SubIndex)
        {
            Chart.Units.Chart.RegisterTeeSeriesFunction(TWorldSeries.WorldSeriesFactory.cyj, null, Title, TeeProCo.Units.TeeProCo.TeeMsg_GalleryMaps, 1, SubIndex);
        }

        /// <summary>Finalization procedure for the TeeWorldSeries unit.</summary>
        public static void Finalization()
        {
            // A one-element array is built because UnRegisterTeeSeries takes an array of series
            // classes; its single element is the factory that each RegisterWorld call used.
            TeEngine.TChartSeries.SeriesClass[] a = new TeEngine.TChartSeries.SeriesClass[1];
            a[0] = TWorldSeries.WorldSeriesFactory.cyj;
            Chart.Units.Chart.UnRegisterTeeSeries(a);
        }
        
        /// <summary>Initialization procedure for the TeeWorldSeries unit.</summary>
        public static void RegisterGalleryItems()
        {
            // The editor class is registered before the gallery entries. The fourteen calls below
            // differ only in title and in a SubIndex that rises by one from 0, so a new entry
            // would take the next index, 14.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TWorldSeriesEditor.alc.cyi);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryWorld, 0);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryAfrica, 1);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryAsia, 2);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryAustralia, 3);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryCentralAmerica, 4);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryEurope, 5);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryEurope15, 6);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryEurope27, 7);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GallerySpain, 8);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryMiddleEast, 9);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryNorthAmerica, 10);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GallerySouthAmerica, 11);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryUSA, 12);
            RegisterWorld(ref TeeProCo.Units.TeeProCo.TeeMsg_GalleryUSAHawaiiAlaska, 13);
        }

		static TeeWorldSeries()
		{
            // Runs while this initialiser is already active, so the runtime does not enter it
            // again; the calls after it force each listed unit's static state to be set up before
            // registration.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeWorldSeries).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMapSeries.Units.TeeMapSeries).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeMapSeriesEdit.Units.TeeMapSeriesEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLisB.Units.TeeLisB).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeNavigator.Units.TeeNavigator).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeChartGrid.Units.TeeChartGrid).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiGrad.Units.TeeEdiGrad).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSHP.Units.TeeSHP).TypeHandle);
            // TeeProCo is initialised before RegisterGalleryItems passes its TeeMsg_Gallery fields
            // by ref and RegisterWorld reads TeeMsg_GalleryMaps.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterGalleryItems();
        }

	}

}
