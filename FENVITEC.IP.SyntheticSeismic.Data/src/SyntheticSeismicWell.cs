using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Essentially a serializable subset of the API IWell model-required to relate information in the Synthetic Seismic database
    /// to a well's identity and wellbore geometry. Also contains the form settings, which are persisted through Well Settings
    /// in the well
    /// </summary>
    public class SyntheticSeismicWell
    {
        private IWell _internalWell;

        private SyntheticSeismicFormSettings _savedFormSettings;

        public SyntheticSeismicWell( IWell theWell )
        {
            // The well may be null. ToString and HasDepthCurve both handle that case.
            _internalWell = theWell;
        }

        public override string ToString()
        {
            if ( _internalWell == null )
            {
                return string.Empty;
            }
            else
            {
                // The display name is what shows wherever this object is listed as text.
                return _internalWell.DisplayName;
            }
        }

        [XmlIgnore]
        public IWell Well
        {
            get
            {
                return _internalWell;
            }
        }

        [XmlIgnore]
        public bool HasDepthCurve
        {
            get
            {
                // Returns false when there is no well at all, as well as when the well has no
                // depth curve.
                if ( _internalWell == null || _internalWell.DepthCurve == null )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// These settings are not loaded here. Callers set them, for example from
        /// SyntheticSeismicFormSettings.GetFormSettingsForWell.
        /// </summary>
        public SyntheticSeismicFormSettings SavedFormSettings
        {
            get
            {
                return _savedFormSettings;
            }
            set
            {
                _savedFormSettings = value;
            }
        }
    }
}
