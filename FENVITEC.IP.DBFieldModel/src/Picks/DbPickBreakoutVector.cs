/*
 * A breakout-vector pick shown only when its depth lies strictly between the top and bottom depths
 * of its well's tool drawing settings.
 */
using FENVITEC.IP.Events;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.FieldModel.Picks;

namespace FENVITEC.IP.DBFieldModel.Picks
{
    class DbPickBreakoutVector : PickBreakoutVectorBase
    {
        private IPickSpec spec;

        public DbPickBreakoutVector(int fieldID, IPickSpec spec)
            : base(fieldID)
        {
            this.spec = spec;
        }

        public override bool IsVisible(ModelSettings modelSettings)
        {
            var wellName = PickSet.Wellbore.Well.Name;

            // The settings must be DbModelSettings; e.g. with top 1000 and bottom 2000, depth 1000
            // is hidden and 1500 is shown.
            DbModelSettings dbModelSettings = (DbModelSettings)modelSettings;
            ToolDrawingSettings toolDrawingSettings = dbModelSettings.GetToolDrawingSettings(this.PickSet.Wellbore.Well.Name);
            double topDepth = toolDrawingSettings.TopDepth;
            double bottomDepth = toolDrawingSettings.BottomDepth;
            bool visible = (Depth < bottomDepth && Depth > topDepth);
            return visible;
        }

    }
}
