using System.Collections;
using FENVITEC.FieldModel.Image;

namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Encapsulates a generic enumerable containing <see cref="DbImageDepthInformation"/> 
    /// elements for use in the UI by the <see cref="CAFWrapper"/>.
    /// </summary>
    internal class DbImageDepthInformationEnumerable : DepthInformationBaseEnumerable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbImageDepthInformationEnumerable"/> class.
        /// </summary>
        /// <param name="enumerable">The original enumerable containing the type of elements found in the dipsheet, these will be converted and exposed by the enumerator.</param>
        public DbImageDepthInformationEnumerable(IEnumerable enumerable) : base(enumerable) { }

        #region Protected Methods

        /// <summary>
        /// Sets the enumerator used by the collection to an instance of <see cref="DepthInformationBaseEnumerator{TDerivedInformationType}"/>.
        /// </summary>
        /// <param name="enumerable">Source enumerable containing the types of elements found in the Dipsheet.</param>
        /// <remarks>
        /// Never call directly, called by constructor and by each GetEnumerator to initialize
        /// the enumerator in conjunction with the <paramref name="enumerable"/> passed into it.
        /// </remarks>
        protected override void SetEnumerator(IEnumerable enumerable)
        {
            // Each source element must be a DepthInformation, which DbImageDepthInformation casts
            // to.
            _enum = new DepthInformationBaseEnumerator<DbImageDepthInformation>(enumerable);
        }

        #endregion
    }
}
