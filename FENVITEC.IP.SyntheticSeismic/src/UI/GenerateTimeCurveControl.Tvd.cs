namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public partial class GenerateTimeCurveControl
    {
        /// <summary>
        /// The "any well" TVD creation. The program's well database keeps no deviation survey,
        /// so every well's depths are vertical and its TVD is made as a vertical well's.
        /// </summary>
        private void ShowTvdCreateForm()
        {
            ShowVerticalTvdCreateForm();
        }
    }
}
