/*
 * Represents the wellbore of a database well. Initialise runs the base setup, then creates a
 * DbTool for the settings' current tool, which becomes both the current tool and a registered one.
 * It does the same for the current pick set, but only when one exists. The depth range is read
 * live from the well's depth curve.
 */
using System;
using FENVITEC.FieldModel;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Picks;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbWellbore : WellboreBase
    {
        private IWell _ipWell;

        internal DbWellbore(int fieldID, IWell ipWell) : base(fieldID)
        {
            _ipWell = ipWell;
        }

        public override void Initialise(ModelSettings modelSettings)
        {
            base.Initialise(modelSettings);

            LoadTool(modelSettings);
            LoadPickSet(modelSettings);
        }

        private Boolean ToolChanged(ModelSettings modelSettings)
        {
            var dbSettings = (DbModelSettings)modelSettings;

            var updatedTool = dbSettings.GetCurrentTool(Well.Name);
            return !(((DbTool)CurrentTool).IpTool == updatedTool);
        }

        private void LoadTool(ModelSettings modelSettings)
        {
            // Direct casts mean any settings type other than DbModelSettings throws
            // InvalidCastException here and in the pick-set loader.
            var dbSettings = (DbModelSettings)modelSettings;
            // Unlike the pick set, the tool is not checked for null here; DbWell only creates a
            // wellbore after finding a tool under the same name.
            var ipTool = dbSettings.GetCurrentTool(Well.Name);
            var tool = new DbTool(FieldID, _ipWell, ipTool);
            CurrentTool = tool;
            AddTool(tool);
        }

        private void LoadPickSet(ModelSettings modelSettings)
        {
            var dbSettings = (DbModelSettings)modelSettings;
            var ipSet = dbSettings.GetCurrentPickSet(Well.Name);
            if(ipSet != null)
            {
                var dbSet = new DbPickSet(FieldID, _ipWell, ipSet);
                CurrentPickSet = dbSet;
               AddPickSet(dbSet);
            }
        }
        
        public override double DepthTop
        {
            get { return _ipWell.DepthCurve.TopDepth; }
        }

        public override double DepthBottom
        {
            get { return _ipWell.DepthCurve.BottomDepth; }
        }

        public override void ClearData()
        {
            UnsubscribeFromEvents();
            _ipWell = null;
        }
    }
}
