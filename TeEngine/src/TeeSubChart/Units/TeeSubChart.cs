/*
 * Registers the sub-chart components when the unit class is first used and withdraws the tool at
 * finalization. The static constructor first hands Finalization to a System routine as a
 * _FinalizeHandler, then calls RegisterChartComponents. That method registers the inner chart and
 * editor classes and passes the sub-chart tool instance to RegisterTeeTools. Finalization passes
 * that same single instance to UnRegisterTeeTools.
 */
namespace TeeSubChart.Units
{
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    #region TeeSubChart class

    public sealed class TeeSubChart
    {
        static TeeSubChart() {
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            RegisterChartComponents();
        }
        
        public static void Finalization() {
            Chart.Units.Chart.UnRegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {
                        TSubChartTool.SubChartToolClass.ToolInstance});
        }
        
        public static void RegisterChartComponents() {
            Borland.Vcl.Units.Classes.RegisterClass(TInnerChart.InnerChartFactory.ChartClass);
            Borland.Vcl.Units.Classes.RegisterClass(TSubChartEditor.SubChartEditorFactory.EditorClass2);
            // RegisterTeeTools takes an array, so the single tool instance is wrapped in a
            // one-element array, mirroring the array built in Finalization.
            Chart.Units.Chart.RegisterTeeTools(new TeEngine.TTeeCustomTool.TeeTool[] {
                        TSubChartTool.SubChartToolClass.ToolInstance});
        }
        
        #region TeeSubChart class unit-level declarations
        
        private static class ComponentReferences
        {
            private static TSubChart TSubChart;
            
            private static TSubChartEditor TSubChartEditor;
        }
        #endregion
    }
    #endregion
}
