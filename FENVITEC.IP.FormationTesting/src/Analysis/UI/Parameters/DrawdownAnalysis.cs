using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Resources;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Parameters
{
    public partial class DrawdownAnalysis : BaseAnalysis
    {
        public DrawdownAnalysis()
        {
            InitializeComponent();
            _additionalTitle = "Drawdown ";
            SetupTextBoxList();
            // Time units for some parameters are not defined in the Units class, but use the global time units in the analysis helper
            lblUnitDDStart.Text = AnalysisHelper.TimeBaseUnit.Symbol;
            lblUnitDDEnd.Text = AnalysisHelper.TimeBaseUnit.Symbol;
        }

        private void MobilityUnit_TextChanged(object sender, System.EventArgs e)
        {
            // Mobility unit is permeability unit over viscosity unit, e.g. "mD" and "cP" give
            // "mD/cP"; both unit labels fire this handler, so it reruns whenever either preference
            // changes.
            lblUnitMobility.Text = lblUnitPerm.Text + "/" + lblUnitViscosity.Text;
        }

        protected override void Drawdown_Selected(DrawdownEventArgs args)
        {
            Drawdown = args.Drawdown;
            // The warning label shows exactly when the selection is null.
            lblNoDrawdownSelected.Visible = Drawdown == null;
        }
    }
}
