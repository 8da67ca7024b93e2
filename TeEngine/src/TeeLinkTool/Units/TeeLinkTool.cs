/*
 * Registers the link tool in the chart tool list and its editor class with the VCL class registry
 * when this type is first initialized, and removes the tool again at unit finalization.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TeeTools.Units;
using TeeProcs.Units;
using TeeAnnToolEdit.Units;
using TeCanvas.Units;
using TeePenDlg.Units;
using TeEngine.Units;
using Chart.Units;
using TeeProCo.Units;
using System.Runtime.CompilerServices;

namespace TeeLinkTool.Units
{
    /// <summary>
    /// <para> Contains TLinkTool and TLinkToolEditor classes.</para>
    /// </summary>
    public sealed class TeeLinkTool {

        static TeeLinkTool() {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterLinkTool();
            return ;
        }

        // Finalization routine for the unit
        public static void Finalization() {
            // Unregisters the same TLinkTool.LinkToolFactory.cus value that was added at startup.
            Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLinkTool.LinkToolFactory.cus});
            return ;
        }

        // Initialization routine for the unit
        public static void RegisterLinkTool() {
            // The editor class is registered before the tool itself, in the same order as the
            // Fibonacci tool unit.
            Classes.RegisterClass((ClassReference)TLinkToolEditor.LinkToolEditorFactory.cut);
            Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {TLinkTool.LinkToolFactory.cus});
            return ;
        }
    }
}
