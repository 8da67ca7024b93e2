namespace FENVITEC.IP.UnconventionalResources.PayConsolidate
{
    /// <summary>
    /// Pay Consolidate as the program's menu opens it: the report files the user picks, loaded into
    /// a new job with all their wells, zones and parameters selected, offered for export.
    /// </summary>
    public class PayConsolidateForm : frmExcelExport
    {
        public PayConsolidateForm()
            : base(LoadWells())
        {
        }

        static PayData LoadWells()
        {
            PayData data = new PayData();
            PayUtil pu = new PayUtil();
            pu.LoadWells(data);
            pu.CreateParmList(data);
            data.ZoneListDesired.AddRange(data.ZoneListOriginal);
            data.WellListSelected.AddRange(data.WellNameList);
            data.ZoneListSelected.AddRange(data.ZoneListDesired);
            data.ParmListSelected.AddRange(data.ParmList);
            return data;
        }
    }
}
