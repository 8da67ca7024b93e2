/*
 * Adds a banner tool to the chart's tool registry when this class is first used, and queues a
 * finalization handler that removes it. Registration handles the editor class first and then the
 * tool, while finalization unregisters only the tool.
 */
namespace TeeBannerTool.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using TeCanvas.Units;
    using TeeProcs.Units;
    using TeEngine;
    using TeEngine.Units;
    using TeeTools.Units;
    using Borland.Vcl;
    using Chart.Units;
    using TeeAnnToolEdit.Units;
    using TeePenDlg.Units;
    using TeeProCo.Units;
    
    sealed public class TeeBannerTool
    {
        /// <summary>
        /// C# runs this static constructor once, before any member is first accessed, so the
        /// handler is queued before registration happens.
        /// </summary>
        static TeeBannerTool()
        {
            Borland.Delphi.Units.System.AddFinalizationHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            RegisterBannerTool();
        }
        public static void Finalization()
        {
            TTeeCustomTool.TeeTool[] Tools = { TBannerTool.BannerToolClass.Instance };
            Chart.UnRegisterTeeTools(Tools);
        }
        public static void RegisterBannerTool()
        {
            Classes.RegisterClass((Borland.Delphi.ClassReference)(TBannerEditor.BannerEditorFactory.Instance));
            TTeeCustomTool.TeeTool[] Tools = { TBannerTool.BannerToolClass.Instance };
            Chart.RegisterTeeTools(Tools);
        }
    }
}
