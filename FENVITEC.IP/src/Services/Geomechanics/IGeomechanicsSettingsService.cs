/*
 * Declares a service that exposes geomechanics project options as a settable property, with
 * parameterless load and save operations.
 */
using PRIRORA.Common.Geomechanics.Data;

namespace FENVITEC.IP.Services.Geomechanics
{
    public interface IGeomechanicsSettingsService
    {
        GeomechanicsProjectOptions GeomechanicsProjectSettings { get; set; }

        GeomechanicsProjectOptions LoadGeomechanicsProjectSettings();
        void SaveGeomechanicsProjectSettings();
    }
}
