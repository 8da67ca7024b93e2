/*
 * Image enhancement options, made of a master switch and a list of filter settings that Clone
 * copies deeply.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Enhancements.Filtering;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageEnhancementSettings : ICloneable
    {
        public bool EnableFilters = true;
        
        public ImageEnhancementSettings()
        {
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Each FilterSettings is cloned, so edits to the copy's filters do not reach the original.
        /// The Filters initializer runs before the constructor body, so the copy's list already
        /// exists here.
        /// </summary>
        public ImageEnhancementSettings Clone()
        {
            ImageEnhancementSettings clone = new ImageEnhancementSettings();
            clone.EnableFilters = this.EnableFilters;
            clone.Filters.Clear();
            foreach (FilterSettings filter in this.Filters)
                clone.Filters.Add(filter.Clone());
            return clone;
        }

        public List<FilterSettings> Filters = new List<FilterSettings>();
    }
}
