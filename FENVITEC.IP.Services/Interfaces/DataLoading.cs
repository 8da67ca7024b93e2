// Service interfaces that the data loaders (the DLIS reader 028 and its import wizard 029) find in
// the service container.
using System.Collections.Generic;

namespace FENVITEC.IP.Services.Interfaces.CurveTypes
{
    /// <summary>The curve types (GR, RHOB, PHI...) the program knows, for the user to pick from.</summary>
    public interface ICurveTypesService
    {
        /// <summary>Adds the known curve types to curveTypes.</summary>
        void GetCurveTypes(List<string> curveTypes);
    }
}
