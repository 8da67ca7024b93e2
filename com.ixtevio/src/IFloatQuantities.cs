namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///A list of values of type float in a specific unit.
    ///@property values The float values.
    ///@property unit The unit of the values.
    ///</summary>
    [System.ComponentModel.Description(@"A list of values of type float in a specific unit.
@property values The float values.
@property unit The unit of the values.")]
    public interface IFloatQuantities {
        
        /// <summary>
        ///The value array of the float quantities.
        ///</summary>
        [System.ComponentModel.Description(@"The value array of the float quantities.")]
        float[] values {
            // The setter replaces the whole array; setValues does the same through a method.
            get;
            set;
        }
        
        /// <summary>
        /// IndexerName makes this indexer appear as "value" to other .NET languages and COM
        /// callers; renaming it changes their member name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("value")]
        [System.ComponentModel.Description(@"The value at the given index of the float quantities.")]
        float this[int index] {
            // The index is into the values array, so it must lie between zero and size minus one.
            get;
            set;
        }
        
        /// <summary>
        ///The unit of the float quantities.
        ///</summary>
        [System.ComponentModel.Description(@"The unit of the float quantities.")]
        com.ixtevio.Unit unit {
            // The unit applies to every element of values; replacing it relabels the numbers
            // without converting them.
            get;
            set;
        }
        
        /// <summary>
        ///The size of the float quantities.
        ///</summary>
        [System.ComponentModel.Description(@"The size of the float quantities.")]
        int size {
            // Read-only; the count changes only through resize or by replacing the values, so read
            // it again after either call.
            get;
        }
        
        /// <summary>
        ///Sets the value array of the float quantities.
        ///@param floatArray The values to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the value array of the float quantities.
@param floatArray The values to be set.")]
        void setValues(float[] floatArray);
        
        /// <summary>
        ///Resizes the value array of the float quantities to the given size.
        ///@param newSize The new size for the array.
        ///</summary>
        [System.ComponentModel.Description(@"Resizes the value array of the float quantities to the given size.
@param newSize The new size for the array.")]
        void resize(int newSize);
        
        /// <summary>
        ///Returns a string representation for the float quantities.
        ///@returns The string.
        ///</summary>
        [System.ComponentModel.Description(@"Returns a string representation for the float quantities.
@returns The string.")]
        string ToString();
    }
}
