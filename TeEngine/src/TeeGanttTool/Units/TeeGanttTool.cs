/*
 * Makes the Gantt tool and its editor available to the chart library. At type initialization it
 * registers the editor class with the VCL and adds the tool to the chart's tool list, and at
 * shutdown it removes the tool again. The static constructor forces the dependent units' class
 * constructors, attaches Finalization through __na72c6c8fc57917a5275fac75 as a _FinalizeHandler,
 * then calls RegisterGanttToolEditor. Registration and removal each build a one-element array
 * around TGanttTool.adj.cqp, so the tool that is added is the same one that is removed.
 */
namespace TeeGanttTool.Units
{
    public sealed class TeeGanttTool
    {
        static TeeGanttTool()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGanttTool).TypeHandle);
            // Dependencies are initialized in order. Chart is among them because both
            // RegisterTeeTools and UnRegisterTeeTools, used below, belong to that unit.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTools.Units.TeeTools).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GanttCh.Units.GanttCh).TypeHandle);
            // Chart must be initialized before the calls into its tool list at the end of this
            // constructor.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeToolSeriesEdit.Units.TeeToolSeriesEdit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePenDlg.Units.TeePenDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            // The removal handler is attached before the tool is added, so it is in place by the
            // time registration runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterGanttToolEditor();
        }
        /// <summary>
        /// Removes only the tool from the chart's list. The editor class registered through
        /// RegisterClass stays registered.
        /// </summary>
        public static void Finalization()
        {
            // A new array is built here instead of sharing one with RegisterGanttToolEditor. It
            // holds the same single value, TGanttTool.adj.cqp.
            TeEngine.TTeeCustomTool.TeeTool[] a = new TeEngine.TTeeCustomTool.TeeTool[]{
                TGanttTool.adj.cqp
            };
            Chart.Units.Chart.UnRegisterTeeTools(a);
        }
        public static void RegisterGanttToolEditor()
        {
            // The editor class is registered first, before the tool is added to the chart's list.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TGanttToolEditor.adk.cqq);
            TeEngine.TTeeCustomTool.TeeTool[] a = new TeEngine.TTeeCustomTool.TeeTool[]{
                TGanttTool.adj.cqp
            };
            // RegisterTeeTools takes an array, so the single tool is wrapped in a one-element
            // array.
            Chart.Units.Chart.RegisterTeeTools(a);
        }
    }
}
