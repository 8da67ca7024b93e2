/*
 * Wraps a well's database tool as a field-model tool. Its name comes from the tool's display name.
 * Initialise attaches a DbImage built from the same field, well and tool, and ClearData detaches
 * events and drops both references.
 */
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbTool : ToolBase
    {
        private ITool _ipTool;
        private IWell _ipWell;

        public DbTool(int fieldID, IWell ipWell, ITool ipTool) : base(fieldID)
        {
            _ipWell = ipWell;
            _ipTool = ipTool;
        }

        internal ITool IpTool
        {
            get { return _ipTool; }
        }

        public override string Name
        {
            get { return ((IDomainObject)_ipTool).DisplayName; }
        }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);

            // The image is created only after base initialisation and is replaced on each call.
            var dbImage = new DbImage(FieldID, _ipWell, _ipTool);
            Image = dbImage;
        }
        
        public override void ClearData()
        {
            UnsubscribeFromEvents();
            _ipWell = null;
            _ipTool = null;
        }
    }
}
