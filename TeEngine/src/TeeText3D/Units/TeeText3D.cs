/*
 * Registers a 3D text tool and its editor class with the chart the first time this class is used,
 * and queues Finalization so the tool can later be unregistered.
 */
namespace TeeText3D.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using TeeProcs.Units;
    using TeeProCo.Units;
    using TeEngine;
    using TeEngine.Units;
    using TeeEdiFont.Units;
    using TeeBrushDlg.Units;
    using TeeStringsEditor.Units;
    using Chart.Units;
    
    sealed public class TeeText3D
    {
        static TeeText3D()
        {
            Borland.Delphi.Units.System.AddFinalizationHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterText3DTool();
        }
        public static void Finalization()
        {
            TTeeCustomTool.TeeTool[] Tools = { TText3DTool.Text3DToolClass.Instance };
            Chart.UnRegisterTeeTools(Tools);
        }
        public static void RegisterText3DTool()
        {
            // The editor class goes through Classes.RegisterClass, and only the tool is passed to
            // the chart's tool registry.
            Classes.RegisterClass((Borland.Delphi.ClassReference)(TText3DEditor.Text3DEditorFactory.Instance));
            TTeeCustomTool.TeeTool[] Tools = { TText3DTool.Text3DToolClass.Instance };
            Chart.RegisterTeeTools(Tools);
        }
    }
}
