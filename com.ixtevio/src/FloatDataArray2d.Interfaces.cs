namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Provides methods to manage an array of elements of type Float in two dimensions.
    ///@see com.ixtevio.DataArray2dPerTime
    ///@see com.ixtevio.DataArray2dPerVolume
    ///</summary>
    public interface IFloatDataArray2d : com.ixtevio.IDataArray2d {
        
        /// <summary>
        ///Returns the indexed element in the array
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///</summary>
        float get(uint i1, uint i2);
        
        /// <summary>
        ///Returns the indexed element from the array, ensuring that the indices are validbefore extracting the value.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///</summary>
        float getSafe(uint i1, uint i2);
        
        /// <summary>
        ///Replaces the indexed element in the array.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void set(uint i1, uint i2, float value);
        
        /// <summary>
        ///Replaces the indexed element in the array and ensures that thereplacement is done only after checking ensuring the indices are valid.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void setSafe(uint i1, uint i2, float value);
        
        /// <summary>
        ///Sets the entire array to the specified value
        ///@param value the value the entire array should be set to.
        ///</summary>
        void setAll(float value);
    }
    
    /// <summary>
    ///Provides methods pertaining to the FloatDataArray2d class.
    ///- Member class is IxteVio.FloatDataArray2d.
    ///@see com.ixtevio.FloatDataArray2d
    ///</summary>
    [System.ComponentModel.Description(@"Provides methods pertaining to the FloatDataArray2d class.")]
    public interface IFloatDataArray2dClass {
        
        /// <summary>
        ///Narrows an object reference to the ExtNative::OSpiritFloatDataArray object.
        ///@param value the object to be narrowed
        ///</summary>
        com.ixtevio.FloatDataArray2d narrow(com.ixtevio.DataArray2d value);
    }
}
