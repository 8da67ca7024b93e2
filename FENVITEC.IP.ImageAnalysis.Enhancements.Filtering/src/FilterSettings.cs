/*
 * Serializable holder for one filter choice; ApplyFilters consumes a list of these in order, and a
 * new instance holds FilterType.None, value 0.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    [Serializable()]
    public class FilterSettings: ICloneable
    {
        #region Private Variables

        private FilterType filterType;

        #endregion

        #region Public Variables
        public FilterType FilterType
        {
            get { return filterType; }
            set { filterType = value; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Forwards to the typed Clone, so both give a separate copy whose FilterType can change
        /// without touching this one.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public FilterSettings Clone()
        {
            FilterSettings newCopy = new FilterSettings();
            newCopy.FilterType = this.FilterType;

            return newCopy;
        }

        #endregion
    }
}
