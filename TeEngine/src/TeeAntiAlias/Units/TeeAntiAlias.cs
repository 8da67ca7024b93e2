/*
 * Hooks an anti-alias canvas class and an anti-alias chart tool into the chart library when the
 * TeeAntiAlias class is first initialized. The static constructor first forces the static
 * constructors of the listed VCL, chart and filter types to run. It then passes Finalization to
 * Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75 and calls RegisterAntiAliasTool.
 * Registration writes the shared Chart.TeeAntiAliasCanvas field, adds the tool to Chart's tool
 * registry and registers the editor class with the VCL class registry. Finalization clears that
 * field and removes that tool, and leaves the editor class as it is.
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
using TeCanvas.Units;
using TeePenDlg.Units;
using TeEngine.Units;
using TeeProcs.Units;
using Borland.Vcl.Dialogs;
using Chart.Units;
using TeeFiltersEditor.Units;
using Borland.Vcl.Math;
using TeeFilters.Units;
using TeeProCo.Units;

namespace TeeAntiAlias.Units
{
    public sealed class TeeAntiAlias
    {
        /// <summary>
        /// Eight-entry on/off pattern that alternates on every entry: on, off, on, off, and so on.
        /// </summary>
        internal static readonly bool[] Small = new bool[
                                                    8]
                                                    {
                                                        true, false, true, false, true, false, true, false
                                                    };
        /// <summary>
        /// Eight-entry pattern of two entries on and two off, repeated twice.
        /// </summary>
        internal static readonly bool[] Dot = new bool[8]
                                              {
                                                  true, true, false, false, true, true, false, false
                                              };
        /// <summary>
        /// Eight-entry pattern of three entries on and one off, repeated twice.
        /// </summary>
        internal static readonly bool[] Dash = new bool[8]
                                               {
                                                   true, true, true, false, true, true, true, false
                                               };
        /// <summary>
        /// Eight-entry pattern of three on and one off, followed by on, off, on, off.
        /// </summary>
        internal static readonly bool[] DashDot = new bool[
                                                      8]
                                                      {
                                                          true, true, true, false, true, false, true, false
                                                      };
        internal static readonly bool[] DashDotDot = new bool[8]
                                                     {
                                                         true, true, true, false, true, false, true, false
                                                     };

        /// <summary>
        /// Each RunClassConstructor call runs that type's static constructor if it has not run yet.
        /// The registration call comes last, after every listed unit has had its static state set
        /// up, because it writes into Chart's shared fields and registries.
        /// </summary>
        static TeeAntiAlias()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TeeAntiAlias).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeFilters.Units.TeeFilters).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeCanvas.Units.TeCanvas).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeFiltersEditor.Units.TeeFiltersEditor).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProcs.Units.TeeProcs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            // Finalization is handed over as a delegate before anything is registered. It undoes
            // the canvas hook and the tool registration made just below.
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(TeeAntiAlias.Finalization);
            TeeAntiAlias.RegisterAntiAliasTool();
        }

        /// <summary>
        /// Sets the shared anti-alias canvas hook back to null. It then passes UnRegisterTeeTools a
        /// one-element array holding the same AntiAliasToolInfo.Instance singleton that
        /// RegisterAntiAliasTool added.
        /// </summary>
        public static void Finalization()
        {
            global::Chart.Units.Chart.TeeAntiAliasCanvas = null;
            global::TeEngine.TTeeCustomTool.TeeTool[] toolClasses = new global::TeEngine.TTeeCustomTool.TeeTool[1];
            toolClasses[0] = TAntiAliasTool.AntiAliasToolInfo.Instance;
            global::Chart.Units.Chart.UnRegisterTeeTools(toolClasses);
        }

        /// <summary>
        /// Stores the canvas class singleton in the shared Chart.TeeAntiAliasCanvas field and
        /// registers the tool through a one-element array. It then registers the editor class by
        /// class reference with the VCL registry, and creates no editor form itself.
        /// </summary>
        public static void RegisterAntiAliasTool()
        {
            global::Chart.Units.Chart.TeeAntiAliasCanvas = TAntiAliasCanvas.AntiAliasCanvasClass.Instance;
            global::TeEngine.TTeeCustomTool.TeeTool[] toolClasses = new global::TeEngine.TTeeCustomTool.TeeTool[1];
            toolClasses[0] = TAntiAliasTool.AntiAliasToolInfo.Instance;
            global::Chart.Units.Chart.RegisterTeeTools(toolClasses);
            global::Borland.Vcl.Units.Classes.RegisterClass(TAntiAliasEditor.AntiAliasEditorClass.Instance);
        }
    }
}
