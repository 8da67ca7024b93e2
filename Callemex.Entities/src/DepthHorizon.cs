using System.Linq.Expressions;
using System.Collections.ObjectModel;
using Callemex.ComponentModel;
using Callemex;

namespace Callemex.Entities {
    /// <summary>
    /// Contains information about the attribute that was used to generate a depth horizon.
    /// </summary>
    public class DepthHorizon : PropertyChangedBasics{
        public DepthHorizon() {
        }

        private HorizonAttribute _depthAttribute;
        /// <summary>
        /// Until it is set, SubDepthType holds the DepthType value whose underlying number is 0.
        /// </summary>
        private DepthType _subDepthType;
        private Collection<HorizonAttribute> _attributeInfoList;
        
        /// <summary>
        /// Contains information about the Id and name of the attribute that was used for 
        /// depth and was stored with the current depth horizon.
        /// </summary>
        public HorizonAttribute DepthAttribute {
            get {
                return _depthAttribute;
            }
            set {
                // This compares references, so an equal but distinct HorizonAttribute still raises
                // a change notification.
                if (object.ReferenceEquals(_depthAttribute, value)) {
                    return;
                }
                _depthAttribute = value;
                this.NotifyOfPropertyChange(() => this.DepthAttribute);
            }
        }

        /// <summary>
        /// Gets or sets the type of a sub-depth horizon.
        /// </summary>
        public DepthType SubDepthType {
            get {
                return _subDepthType;
            }
            set {
                // Enum values are compared, so assigning the current value again raises no
                // notification.
                if (this._subDepthType == value) {
                    return;
                }
                _subDepthType = value;
                this.NotifyOfPropertyChange(() => this.SubDepthType);
            }
        }

        /// <summary>
        /// Contains information about the attributes associated with the depth horizon.
        /// </summary>
        public Collection<HorizonAttribute> AttributeInfoList {
            get {
                // The list is created lazily and has no setter, so the same instance is returned
                // for the horizon's lifetime.
                if (_attributeInfoList == null) {
                    _attributeInfoList = new Collection<HorizonAttribute>();
                }
                return _attributeInfoList;
            }
        }
    }
}
