/*
 * Registers the grid transpose tool and its editor at type initialization and removes the tool
 * again at shutdown. The static constructor initializes dependencies, including TeeSurfa and
 * Chart, then hands Finalization to __na72c6c8fc57917a5275fac75 as a finalize handler. After that
 * it calls RegisterTransposeToolEditor. Both the adding and the removing paths wrap
 * TGridTransposeTool.GridTransposeToolFactory.cqh in a one-element array.
 */
namespace TeeTransposeTool.Units
{
    public sealed class TeeTransposeTool
    {
        static TeeTransposeTool()
        {
            //###********* UNIT INITIALIZATION 1 *********###
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeTransposeTool).TypeHandle);
            // Forces the class constructors in order. Chart is included because the tool list
            // methods called below belong to it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSurfa.Units.TeeSurfa).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Chart.Units.Chart).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // The handler is attached before the tool is added, so removal is already in place
            // when registration runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterTransposeToolEditor();
        }
        /// <summary>
        /// Removes only the tool. The editor class stays in the VCL class list.
        /// </summary>
        public static void Finalization()
        {
            TeEngine.TTeeCustomTool.TeeTool[] a = new TeEngine.TTeeCustomTool.TeeTool[]{
                TGridTransposeTool.GridTransposeToolFactory.cqh
            };
            Chart.Units.Chart.UnRegisterTeeTools(a);
        }
        public static void RegisterTransposeToolEditor()
        {
            // The editor class is registered before the tool is added to the chart's tool list.
            Borland.Vcl.Units.Classes.RegisterClass((Borland.Delphi.ClassReference)TGridTransposeToolEdit.adb.cqi);
            TeEngine.TTeeCustomTool.TeeTool[] a = new TeEngine.TTeeCustomTool.TeeTool[]{
                TGridTransposeTool.GridTransposeToolFactory.cqh
            };
            // The array holds the same single value that Finalization later passes to
            // UnRegisterTeeTools.
            Chart.Units.Chart.RegisterTeeTools(a);
        }
    }
}
