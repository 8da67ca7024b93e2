/*
 * Four modes for a load/save form: load or save either time-curve or seismogram settings.
 */
#region Imports

#endregion

namespace FENVITEC.IP.SyntheticSeismic.UI.Enums
{
    public enum LoadSaveFormType
    {
        LoadTimeCurveSettings,
        LoadSeismogramSettings,
        SaveTimeCurveSettings,
        SaveSeismogramSettings
    }
}
