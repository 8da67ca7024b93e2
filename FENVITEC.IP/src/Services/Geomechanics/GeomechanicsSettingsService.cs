/*
 * Holds the current user's geomechanics project options. They load lazily on the first property
 * read from a stored named object. When nothing is stored, an empty options object with an empty
 * output-curve list is created. Saving writes whatever the field holds under the same name, and
 * the setter replaces the in-memory copy without saving it.
 */
using System.Collections.Generic;
using FENVITEC.IP.Geomechanics.Service;
using FENVITEC.IP.Project;
using PRIRORA.Common.Geomechanics.Data;

namespace FENVITEC.IP.Services.Geomechanics
{
    public sealed class GeomechanicsSettingsService : IGeomechanicsSettingsService
    {
        /// <summary>
        /// The load and the save both use this key, so they must match.
        /// </summary>
        private const string geomechanicsProjectOptionsTypeName = "GeomechanicsProjectOptions";

        public GeomechanicsSettingsService()
        {
            currentUserObjectIoXml = new CurrentUserObjectIoXml();
        }

        private GeomechanicsProjectOptions _geomechanicsProjectOptions;

        public GeomechanicsProjectOptions GeomechanicsProjectSettings
        {
            get
            {
                if (_geomechanicsProjectOptions == null)
                {
                    // The load assigns the field itself, so its return value is not needed here.
                    LoadGeomechanicsProjectSettings();
                }
                return _geomechanicsProjectOptions;
            }

            set { _geomechanicsProjectOptions = value; }
        }

        /// <summary>
        /// Calling this directly reloads from storage and discards unsaved in-memory changes.
        /// </summary>
        public GeomechanicsProjectOptions LoadGeomechanicsProjectSettings()
        {
            _geomechanicsProjectOptions = currentUserObjectIoXml.LoadUserNamedObjectFromDatabase<GeomechanicsProjectOptions>(geomechanicsProjectOptionsTypeName);
            if (_geomechanicsProjectOptions == null) {
                _geomechanicsProjectOptions = new GeomechanicsProjectOptions();
                // A fresh default gets an empty list rather than null, so callers can enumerate it
                // or add output curve options.
                _geomechanicsProjectOptions.OutputCurveOptions = new List<GeomechanicsOutputCurveOptions>();
            }
            return _geomechanicsProjectOptions;
        }

        public void SaveGeomechanicsProjectSettings()
        {
            // This saves the field directly, so if nothing was loaded or set, null is passed.
            currentUserObjectIoXml.SaveUserNamedObjectToDatabase<GeomechanicsProjectOptions>(geomechanicsProjectOptionsTypeName, _geomechanicsProjectOptions);
        }

        private readonly ICurrentUserObjectIoXml currentUserObjectIoXml;
    }
}
