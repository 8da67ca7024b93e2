/*
 * Registers the cumulative function class with the chart's function gallery when the TeeCumu class
 * is first initialized, and supplies a Finalization routine that removes it. The static
 * constructor first runs the static constructors of the chart and message units it reads from. It
 * then passes Finalization to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and
 * registers the function last.
 */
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
using Steema.TeeChart;
using TeeProCo.Units;

namespace TeeCumu.Units
{
    public sealed class TeeCumu
    {
        /// <summary>
        /// Dependencies are initialized first so that Chart's function registry and the caption
        /// constants exist when RegisterCumulativeFunction uses them.
        /// </summary>
        static TeeCumu()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeCumu).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(TeeCumu.Finalization);
            TeeCumu.RegisterCumulativeFunction();
        }

        /// <summary>
        /// Removes the function through a one-element array holding the same
        /// CumulativeSeriesClass.Instance that registration added.
        /// </summary>
        public static void Finalization()
        {
            global::TeEngine.TTeeFunction.FunctionClass[] functionClasses = new global::TeEngine.TTeeFunction.FunctionClass[1];
            functionClasses[0] = TCumulative.CumulativeSeriesClass.Instance;
            global::Chart.Units.Chart.UnRegisterTeeFunctions(functionClasses);
        }

        /// <summary>
        /// Adds the cumulative function with the caption TeeMsg_FunctionCumulative on the
        /// TeeMsg_GalleryExtended page. RegisterTeeFunction receives 2 as its last argument, where
        /// the series units here pass 1 to RegisterTeeSeries.
        /// </summary>
        public static void RegisterCumulativeFunction()
        {
            global::Chart.Units.Chart.RegisterTeeFunction(TCumulative.CumulativeSeriesClass.Instance, TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative, TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 2);
        }
    }
}
