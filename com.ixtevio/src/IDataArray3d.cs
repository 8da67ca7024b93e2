namespace com.ixtevio
{
    using System;

    /// <summary>
    /// <para>The DataArray3d interface is a parent interface of ValueDataArrayXd family it provides methods
    /// for get the size and resize on each dimension of an Array.</para>
    /// </summary>
    public interface IDataArray3d : IAbstractDataArray
    {
        /// <summary>returns the size of the first dimension of the Array</summary>
        uint numAxis1();

        /// <summary>returns the size of the second dimension of the Array</summary>
        uint numAxis2();

        /// <summary>returns the size of the thirds dimension of the Array</summary>
        uint numAxis3();
		
        /// <summary>Resizes the Array so that the first dimension has a new size specified by the parameter numAxis1, 
        /// second dimension has a new size specified by the parameter numAxis2 and thirds dimension
        /// has a new size specified by the parameter numAxis3</summary>
        void resize(uint numAxis1, uint numAxis2, uint numAxis3);             
    }
}
