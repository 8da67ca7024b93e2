using System.Collections.Generic;
using System.Linq;

namespace Callemex.Entities {
    /// <summary>
    /// Represents a dictionary that is used to fetch data for a given survey/attribute combination 
    /// within the context of a multi-survey horizon.
    /// </summary>
    public class AttributeDataDictionary : Dictionary<int, float[]> {
        internal AttributeDataDictionary(int attributeId, Horizon horizon) {
            this.AttributeId = attributeId;
            this.Horizon = horizon;
        }

        /// <summary>
        /// Gets an array of floats containing the attribute data for the given <paramref name="key"/>.  
        /// Note that the key represents the survey id of the attribute on the horizon.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public new float[] this[int key] {
            get {
                // An unknown survey id returns null instead of throwing KeyNotFoundException.
                if (!this.ContainsKey(key)) {
                    return null;
                }
                // Data is fetched on first read and cached. If GetData returns null, it is fetched
                // again on the next read. First throws if the survey list no longer contains this
                // id.
                if (base[key] == null) {
                    var surveyInfo = (from w in this.Horizon.GetSurveyInfoList(this.AttributeId) where w.SurveyId == key select w).First();
                    base[key] = this.Horizon.GetData(surveyInfo.SurveyId, this.AttributeId, 0, surveyInfo.LineCount);
                }
                return base[key];
            }
            set {
                // Existing keys are never overwritten, so a cached array cannot be replaced here.
                // Through a plain Dictionary reference, the base indexer applies instead.
                if (!this.ContainsKey(key)) {
                    base[key] = value;
                }
            }
        }

        internal int AttributeId { get; set; }

        internal Horizon Horizon { get; set; }
    }
}
