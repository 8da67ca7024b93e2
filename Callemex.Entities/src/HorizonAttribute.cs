namespace Callemex.Entities {
    /// <summary>
    /// Contains information about an acreage attribute that was stored with a horizon.
    /// </summary>
    public class HorizonAttribute {
        /// <summary>
        /// Create a new instance of the HorizonAttribute class.
        /// </summary>
        /// <param name="attributeId">The Id of the attribute.</param>
        /// <param name="name">The name of the attribute.</param>
        public HorizonAttribute(int attributeId, string name) {
            this.AttributeId = attributeId;
            this.Name = name;
        }

        /// <summary>
        /// Gets the Id of the attribute.
        /// </summary>
        public int AttributeId { get; internal set; }

        /// <summary>
        /// Gets the name of the attribute.
        /// </summary>
        public string Name { get; internal set; }

        /// <summary>
        /// Gets an instance of the <see cref="AttributeDataDictionary"/> class that can be used to 
        /// fetch the attribute data for each map in a multi-survey horizon.
        /// </summary>
        public AttributeDataDictionary AttributeDataMap { get; internal set; }

        /// <summary>
        /// Each call replaces any earlier map. Cached data from a previous call is dropped and will
        /// be loaded again on demand.
        /// </summary>
        internal void SetAttributeData(Horizon horizon) {
            this.AttributeDataMap = new AttributeDataDictionary(this.AttributeId, horizon);
            foreach (var surveyInfo in horizon.GetSurveyInfoList(this.AttributeId)) {
                // A null entry means the survey is known but not loaded yet. The indexer setter
                // only adds missing keys, so a repeated survey id keeps one entry.
                this.AttributeDataMap[surveyInfo.SurveyId] = null;
            }
        }
    }
}
