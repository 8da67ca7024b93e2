namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///A list of value lists of type float in a specific unit.
    ///@property values The list of lists of float values.
    ///@property unit The unit of the values.
    ///</summary>
    [System.ComponentModel.Description(@"A list of value lists of type float in a specific unit.
@property values The list of lists of float values.
@property unit The unit of the values.")]
    public interface IFloatQuantitiesSeq {
        
        /// <summary>
        ///The value of the float quantities sequence.
        ///</summary>
        [System.ComponentModel.Description(@"The value of the float quantities sequence.")]
        com.ixtevio.FloatArrayArray values {
            // Each inner array may have its own length, as FloatArrayArray.innerSize shows, so
            // lists need not be the same size.
            get;
            set;
        }
        
        /// <summary>
        ///The unit of the float quantities sequence.
        ///</summary>
        [System.ComponentModel.Description(@"The unit of the float quantities sequence.")]
        com.ixtevio.Unit unit {
            // One unit covers every value in every inner list; lists in different units need
            // separate sequences.
            get;
            set;
        }
        
        /// <summary>
        ///Returns a string representation for the float quantities sequence.
        ///@returns The string.
        ///</summary>
        [System.ComponentModel.Description(@"Returns a string representation for the float quantities sequence.
@returns The string.")]
        string ToString();
    }
}
