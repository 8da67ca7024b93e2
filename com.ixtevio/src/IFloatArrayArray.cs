namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Interface for array of float arrays.
    ///</summary>
    [System.ComponentModel.Description(@"Interface for array of float arrays.")]
    public interface IFloatArrayArray {
        
        /// <summary>
        ///Returns the float array at the given index.
        ///@returns The float array at the given index.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the float array at the given index.
@returns The float array at the given index.")]
        float[] getArray(int i);
        
        /// <summary>
        ///Sets the float array at the given index to the given array.
        ///@param i The index for the float array.
        ///@param floatArray The float array to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the float array at the given index to the given array.
@param i The index for the float array.
@param floatArray The float array to be set.")]
        void setArray(int i, float[] floatArray);
        
        /// <summary>
        ///Returns the value of element j in the array at index i.
        ///@param i The outer index.
        ///@param j The inner index.
        ///@returns The float value at the given indices.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the value of element j in the array at index i.
@param i The outer index.
@param j The inner index.
@returns The float value at the given indices.")]
        float get(int i, int j);
        
        /// <summary>
        ///Sets the value of element j in the array at index i.
        ///@param i The outer index.
        ///@param j The inner index.
        ///@param value The float value to be set.
        ///</summary>
        [System.ComponentModel.Description(@"Sets the value of element j in the array at index i.
@param i The outer index.
@param j The inner index.
@param value The float value to be set.")]
        void set(int i, int j, float value);
        
        /// <summary>
        ///Returns the size (number of float arrays).
        ///@returns the size (number of float arrays).
        ///</summary>
        [System.ComponentModel.Description(@"Returns the size (number of float arrays).
@returns the size (number of float arrays).")]
        int size();
        
        /// <summary>
        ///Returns the size of the float array at the given index.
        ///@param i The outer index.
        ///@returns the size of the float array at the given index.
        ///</summary>
        [System.ComponentModel.Description(@"Returns the size of the float array at the given index.
@param i The outer index.
@returns the size of the float array at the given index.")]
        int innerSize(int i);
        
        /// <summary>
        ///Resizes the object elements.
        ///@param newOuterSize The new number of float arrays.
        ///@param newInnerSize The new number of element in each float array.
        ///</summary>
        [System.ComponentModel.Description(@"Resizes the object elements.
@param newOuterSize The new number of float arrays.
@param newInnerSize The new number of element in each float array.")]
        void resize(int newOuterSize, int newInnerSize);
    }
}
