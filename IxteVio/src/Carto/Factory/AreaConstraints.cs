using System;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// This subclass of SearchConstraints collects together all constraints
    /// which apply to searches for an IxteVio.Carto.Elements.IArea object.
    /// Applications should prefer specifying a Point2d to identify an IArea, in
    /// which case only areas containing the given location are considered for a
    /// match. Applications may also specify any combination of ISO 3166-1
    /// country codes.
    /// 
    /// <p>If a ISO code is used then only an approximate match is possible,
    /// the first match found will be returned. Localized IArea objects for the
    /// same country or countries are not taken into account and can not
    /// influence the search results.
    /// 
    /// <p> Applications can choose to search for the preferred ICRS without an
    /// area search.
    /// </summary>
    public class AreaConstraints : SearchConstraints
    {
        /// <summary>
        /// Every constraint starts out null. A field that stays null places no restriction on the
        /// search, so any combination of ISO codes may be given.
        /// </summary>
        private String m_isoA2;
        private String m_isoA3;
        private String m_isoN;
        /// <summary>
        /// A location gives an exact containment match, while ISO codes only give the first
        /// approximate match, so Location should be preferred when it is known.
        /// </summary>
        private Point2d m_location;
 
        /// <returns> the ISOa2 constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IArea.ISOa2"/>
        public String IsoA2
        {
            get
            {
                return m_isoA2;
            }
            set
            {
                m_isoA2 = value;
            }
        }


        /// <returns> the ISOa3 constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IArea.ISOa3"/>
        public String IsoA3
        {
            get
            {
                return m_isoA3;
            }
            set
            {
                m_isoA3 = value;
            }
        }

        /// <returns> the ISOn constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IArea.ISOn"/>
        public String IsoN
        {
            get
            {
                return m_isoN;
            }
            set
            {
                m_isoN = value;
            }
        }

        /// <returns> the Location constraint. </returns>
        /// <seealso cref="IxteVio.Carto.Elements.IArea.GetBoundingPoints"/>
        public Point2d Location
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }
    }
}
