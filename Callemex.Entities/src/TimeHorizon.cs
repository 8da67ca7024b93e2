using System.Linq.Expressions;
using System.Collections.ObjectModel;
using Callemex.ComponentModel;

namespace Callemex.Entities {
    /// <summary>
    /// Contains information about the attribute that was used to generate a time horizon.
    /// </summary>
    public class TimeHorizon : PropertyChangedBasics {
        public TimeHorizon() {
        }

        private HorizonAttribute _timeAttribute;
        private Collection<HorizonAttribute> _attributeInfoList;

        /// <summary>
        /// Contains information about the Id and name of the attribute that was used for 
        /// time and was stored with the current time horizon.
        /// </summary>
        public HorizonAttribute TimeAttribute {
            get {
                return _timeAttribute;
            }
            set {
                // This compares references, not values. A different instance with the same id and
                // name still raises a notification. Assigning the same instance, or null over
                // null, raises none.
                if (object.ReferenceEquals(_timeAttribute, value)) {
                    return;
                }
                _timeAttribute = value;
                this.NotifyOfPropertyChange(() => this.TimeAttribute);
            }
        }

        /// <summary>
        /// Contains information about the attributes associated with the time horizon.
        /// </summary>
        public Collection<HorizonAttribute> AttributeInfoList {
            get {
                // The list is created on first access, so callers never get null and can add to it
                // directly. Changes to its contents raise no property notification.
                if (_attributeInfoList == null) {
                    _attributeInfoList = new Collection<HorizonAttribute>();
                }
                return _attributeInfoList;
            }
        }
    }
}
