namespace com.ixtevio {
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    
    /// <summary>
    ///Provides methods to manage an array of elements of type Float in three dimensions.
    ///@see com.ixtevio.DataArray3dPerVolume
    ///@see com.ixtevio.DataArray3dPerTime
    ///</summary>
    public interface IFloatDataArray3d : com.ixtevio.IDataArray3d {
        
        /// <summary>
        ///Returns the indexed element in the array
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param i3 the index of the third dimension.
        ///</summary>
        float get(uint i1, uint i2, uint i3);
        
        /// <summary>
        ///Returns the indexed element from the array, ensuring that the indices are validbefore extracting the value.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param i3 the index of the third dimension.
        ///</summary>
        float getSafe(uint i1, uint i2, uint i3);
        
        /// <summary>
        ///Replaces the indexed element in the array.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param i3 the index of the third dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void set(uint i1, uint i2, uint i3, float value);
        
        /// <summary>
        ///Replaces the indexed element in the array and ensures that thereplacement is done only after checking ensuring the indices are valid.
        ///@param i1 the index of the first dimension.
        ///@param i2 the index of the second dimension.
        ///@param i3 the index of the third dimension.
        ///@param value the value to be placed in the array.
        ///</summary>
        void setSafe(uint i1, uint i2, uint i3, float value);
        
        /// <summary>
        ///Sets the entire array to the specified value
        ///@param value the value the entire array should be set to.
        ///</summary>
        void setAll(float value);
    }
    
    /// <summary>
    ///Provides methods pertaining to the FloatDataArray3d class.
    ///- Member class is IxteVio.FloatDataArray3d.
    ///@see com.ixtevio.FloatDataArray3d
    ///</summary>
    [System.ComponentModel.Description(@"Provides methods pertaining to the FloatDataArray3d class.")]
    public interface IFloatDataArray3dClass {
        
        /// <summary>
        ///Narrows an object reference to the ExtNative::OSpiritFloatDataArray object.
        ///@param value the object to be narrowed
        ///</summary>
        com.ixtevio.FloatDataArray3d narrow(com.ixtevio.DataArray3d value);
    }
}
