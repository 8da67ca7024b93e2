using System.Collections.Generic;

using FENVITEC.IP;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Geomechanics.Service
{
    /// <summary>
    /// Interface for Geomechanics form
    /// </summary>
    /// <remarks>
    /// This allows for relocating this form to a different assembly without 
    /// changing dependencies on that assembly. This view interface is what 
    /// should be known to presenters rather than the concreate form.
    /// </remarks> 
    public interface IGeomechanicsForm
    {
        /// <summary>
        /// Populate the form with a list of wells.
        /// </summary>
        void Populate(List<IWell> wells);

        /// <summary>
        /// Set the the curve set to use by presenter, being
        /// assigned from the interpretation screen.
        /// </summary>
        void SetDefaultCurveSet(ICurveSet curveSet);
    }
}
