namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///A value of type float in a specific unit.
    ///@property value The float value.
    ///@property unit The unit of the value.
    ///</summary>
    [System.ComponentModel.Description(@"A value of type float in a specific unit.
@property value The float value.
@property unit The unit of the value.")]
    public interface IFloatQuantity {
        
        /// <summary>
        ///The value of the float quantity.
        ///</summary>
        [System.ComponentModel.Description(@"The value of the float quantity.")]
        float value {
            // The value is read in the unit below. For example, 5 in one unit and 5 in another are
            // different quantities.
            get;
            set;
        }
        
        /// <summary>
        ///The unit of the float quantity.
        ///</summary>
        [System.ComponentModel.Description(@"The unit of the float quantity.")]
        com.ixtevio.Unit unit {
            // getGeologicalAge returns a zero value and nil unit when the store has no age, so
            // check the unit before using the value.
            get;
            set;
        }
        
        /// <summary>
        ///Returns a string representation for the float quantity.
        ///</summary>
        [System.ComponentModel.Description(@"Returns a string representation for the float quantity.")]
        string ToString();
    }
}
