/*
 * Registers two series classes, 3D point and 3D bubble, on the chart's 3D gallery page when the
 * TeePoin3 class is first initialized, and supplies a Finalization routine that removes both. The
 * static constructor first forces the static constructors of the VCL, math, surface, series and
 * chart units to run. It then passes Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls
 * RegisterPoint3DAndBubble3DSeries. Registration adds the two classes with one call each.
 * Finalization removes them together with a single two-element array.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.DBActns;
using Borland.Vcl.DBCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.ActnList;
using Borland.Vcl.Db;
using Borland.Vcl.Buttons;
using Borland.Vcl.StdCtrls;
using TeePoly.Units;
using TeCanvas.Units;
using TeeProcs.Units;
using TeEngine.Units;
using Borland.Vcl.Dialogs;
using Chart.Units;
using Series.Units;
using TeeConst.Units;
using TeeSurfa.Units;
using Steema.TeeChart;
using Borland.Vcl.Math;
using TeeProCo.Units;

namespace TeePoin3.Units
{
    public sealed class TeePoin3
    {
        /// <summary>
        /// The listed units are initialized before registration so that Chart's series registry and
        /// the TeeProCo gallery captions are set up when RegisterPoint3DAndBubble3DSeries uses
        /// them.
        /// </summary>
        static TeePoin3()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeePoin3).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeSurfa.Units.TeeSurfa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Series.Units.Series).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(TeePoin3.Finalization);
            TeePoin3.RegisterPoint3DAndBubble3DSeries();
        }

        /// <summary>
        /// The array has two entries, the same two class singletons that registration added. If a
        /// series class is added to RegisterPoint3DAndBubble3DSeries, the array size and entries
        /// here must grow to match.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TChartSeries.SeriesClass[] seriesClasses = new global::TeEngine.TChartSeries.SeriesClass[2];
            seriesClasses[0] = TPoint3DSeries.Point3DSeriesClass.Instance;
            seriesClasses[1] = TBubble3DSeries.BubbleSeriesClass.Instance;
            global::Chart.Units.Chart.UnRegisterTeeSeries(seriesClasses);
        }

        /// <summary>
        /// Registers the point class first, then the bubble class, both on the TeeMsg_Gallery3D
        /// page with 1 as the last argument and each with its own caption constant.
        /// </summary>
        public static void RegisterPoint3DAndBubble3DSeries()
        {
            global::Chart.Units.Chart.RegisterTeeSeries(TPoint3DSeries.Point3DSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
            global::Chart.Units.Chart.RegisterTeeSeries(TBubble3DSeries.BubbleSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D, TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D, 1);
        }
    }
}
