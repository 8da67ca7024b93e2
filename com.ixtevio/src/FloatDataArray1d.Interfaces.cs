namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Provides methods to manage an array of elements of type Float in one dimension.
    ///@see com.ixtevio.DataArray1dPerInc
    ///@see com.ixtevio.DataArray1dPerSlice
    ///@see com.ixtevio.DataArray1dPerTrace
    ///</summary>
    public interface IFloatDataArray1d : com.ixtevio.IDataArray1d {
        
        /// <summary>
        ///Returns the indexed element in the array
        ///@param i1 the index of the first (or only) dimension.
        ///</summary>
        float get(uint i1);
        
        /// <summary>
        ///Returns the indexed element from the array, ensuring that the index is validbefore extracting the value.
        ///@param i1 the index of the first (or only) dimension.
        ///</summary>
        float getSafe(uint i1);
        
        /// <summary>
        ///Replaces the indexed element in the array.
        ///@param i1 the index of the first (or only) dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void set(uint i1, float value);
        
        /// <summary>
        ///Replaces the indexed element in the array and ensures that thereplacement is done only after checking ensuring the index is valid.
        ///@param i1 the index of the first (or only) dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void setSafe(uint i1, float value);
        
        /// <summary>
        ///Sets the entire array to the specified value
        ///@param value the value the entire array should be set to.
        ///</summary>
        void setAll(float value);
    }
    
    /// <summary>
    ///Provides methods pertaining to the FloatDataArray1d class.
    ///- Member class is IxteVio.FloatDataArray.
    ///@see com.ixtevio.FloatDataArray1d
    ///</summary>
    [System.ComponentModel.Description(@"Provides methods pertaining to the FloatDataArray1d class.")]
    public interface IFloatDataArray1dClass {
        
        /// <summary>
        ///Narrows an object reference to the ExtNative::OSpiritFloatDataArray object.
        ///@param aDataArray1d the object to be narrowed
        ///</summary>
        com.ixtevio.FloatDataArray1d narrow(com.ixtevio.DataArray1d aDataArray1d);
    }
}
