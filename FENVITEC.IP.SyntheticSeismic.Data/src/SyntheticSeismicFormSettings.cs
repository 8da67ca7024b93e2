/*
 * Persists, per well, the saved settings lists of the Generate Time Curves form and the Synthetic
 * Seismogram form. GetFormSettingsForWell asks the well settings container service to retrieve or
 * load the instance for a well, and LoadValues and SaveValues implement the IWellSettings
 * persistence. Saving serializes the whole object to XML and writes the bytes under one fixed key.
 * Loading reads that key, deserializes a second instance and moves its two collections onto this
 * one.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.WellSettings;
using FENVITEC.IP.WellSettings.Persistance;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Well settings storage for persisting data from the Synthetic Seismogram form and Generate Time Curves form, including "cloning" data
    /// </summary>
    [PersistanceId( "SyntheticSeismicFormSettings" )]
    public class SyntheticSeismicFormSettings : IWellSettings
    {
        /// <summary>
        /// Key under which the XML bytes are both written and read; settings saved under a
        /// different key would not be found by LoadValues.
        /// </summary>
        private const string syntheticSeismicFormSettingsTypeName = "SyntheticSeismicFormSettings";

        /// <summary>
        /// Starts as an empty collection, so a well with no saved data still exposes a non-null
        /// list.
        /// </summary>
        private Collection<GenerateTimeCurveParameters> _generateTimeCurveFormSettings = new Collection<GenerateTimeCurveParameters>();

        private Collection<SyntheticSeismogramParameters> _seismogramFormSettings = new Collection<SyntheticSeismogramParameters>();

        public SyntheticSeismicFormSettings()
        {
        }

        /// <summary>
        /// Obtain the settings models for a given well
        /// </summary>
        /// <param name="well"></param>
        /// <returns></returns>
        public static SyntheticSeismicFormSettings GetFormSettingsForWell( IWell well )
        {
            return ServiceContainer.Instance.GetService<IWellSettingsContainer>().RetrieveOrLoad<SyntheticSeismicFormSettings>( well );
        }

        /// <summary>
        /// IWellSetting interface. Load the Form Settings Models from Well Settings
        /// </summary>
        /// <param name="reader"></param>
        public void LoadValues( IPersistableReader reader )
        {
            byte[] buffer = reader.ReadBuffer( syntheticSeismicFormSettingsTypeName );

            // An empty buffer leaves both collections as they already were.
            if ( buffer.Length > 0 )
            {
                MemoryStream st = new MemoryStream( buffer );
                // DTD processing is prohibited and no resolver is set, so the reader neither
                // processes a DTD nor fetches external resources.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                XmlSerializer s = new XmlSerializer( typeof( SyntheticSeismicFormSettings ) );
                // Deserialize always returns a new object rather than filling this one, so its
                // collections are copied across below. The as-cast gives null if the root element
                // is not this type, and the next line would then throw.
                SyntheticSeismicFormSettings loadedFormSettings = s.Deserialize( XmlReader.Create( st, readerSettings ) ) as SyntheticSeismicFormSettings;

                _generateTimeCurveFormSettings = loadedFormSettings._generateTimeCurveFormSettings;
                _seismogramFormSettings = loadedFormSettings._seismogramFormSettings;
            }
        }

        /// <summary>
        /// IWellSetting interface. Save the Form Settings Models to Well Settings
        /// </summary>
        /// <param name="writer"></param>
        public void SaveValues( IPersistableWriter writer )
        {
            XmlSerializer s = new XmlSerializer( typeof( SyntheticSeismicFormSettings ) );
            MemoryStream st = new MemoryStream();
            // XmlSerializer writes public properties, so the two collections reach the XML through
            // GenerateTimeCurveFormSettings and SeismogramFormSettings. Those same setters receive
            // them when the XML is read back.
            s.Serialize( st, this );
            writer.Write( syntheticSeismicFormSettingsTypeName, st.ToArray() );
        }

        public Collection<GenerateTimeCurveParameters> GenerateTimeCurveFormSettings
        {
            get
            {
                return _generateTimeCurveFormSettings;
            }
            set
            {
                _generateTimeCurveFormSettings = value;
            }
        }

        public Collection<SyntheticSeismogramParameters> SeismogramFormSettings
        {
            get
            {
                return _seismogramFormSettings;
            }
            set
            {
                _seismogramFormSettings = value;
            }
        }
    }
}
