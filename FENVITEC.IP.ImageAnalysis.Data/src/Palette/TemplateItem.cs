/*
 * Serialisable record of a template: public fields with defaults for its name, its default,
 * read-only and system flags, and a data type count.
 */
using System;
using System.Xml.Serialization;


namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
    /// <summary>
    /// Class representing a persisted TemplateItem
    /// </summary>
    [Serializable]
    public class TemplateItem
    {
        //Constructor
        public TemplateItem()
        {           
        }	

        public string Name = "";
        public bool Default = false;
        public bool IsReadOnly = false;
        public bool IsSystem = false;
        public int DataTypeCount = 0;
    }
}
