namespace com.ixtevio
{
    using System;

    /// <summary>
    /// <para>The DataArray2d interface is a parent interface of ValueDataArrayXd family it provides methods
    /// for get the size and resize on each dimension of an Array.</para>
    /// </summary>
    public interface IDataArray2d : IAbstractDataArray
    {
        /// <summary>returns the size of the first dimension of the Array</summary>
        uint numAxis1();

        /// <summary>returns the size of the second dimension of the Array</summary>
        uint numAxis2();

        /// <summary>Resizes the Array so that the first dimension has a new size specified by the parameter numAxis1 
        /// and Second dimension has a new size specified by the parameter numAxis2</summary>
        void resize(uint numAxis1, uint numAxis2);             
    }
}
