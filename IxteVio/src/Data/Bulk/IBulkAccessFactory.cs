using System;

namespace IxteVio.Data.Bulk
{
    /// <summary>
    /// Arrays start empty. Callers must resize them or fill them with Copy or Share before reading
    /// elements.
    /// </summary>
    public interface IBulkAccessFactory
    {
        #region Data Array Methods
        /// <summary>
        /// Returns an empty 1D array of data.
        /// </summary>
        /// <returns>An empty 1D array of data.</returns>
        IDataArray1d CreateDataArray1d();

        /// <summary>
        /// Returns an empty 2D array of data.
        /// </summary>
        /// <returns>An empty 2D array of data.</returns>
        IDataArray2d CreateDataArray2d();

        /// <summary>
        /// Returns an empty 3D array of data.
        /// </summary>
        /// <returns>An empty 3D array of data.</returns>
        IDataArray3d CreateDataArray3d();
        #endregion
    }    
}
