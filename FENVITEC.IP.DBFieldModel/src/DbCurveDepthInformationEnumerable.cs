using System.Collections;
using FENVITEC.FieldModel.Image;

namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Encapsulates a generic enumerable containing <see cref="DbCurveDepthInformation"/> 
    /// elements for use in the UI by the <see cref="CAFWrapper"/>.
    /// </summary>
    internal class DbCurveDepthInformationEnumerable : DepthInformationBaseEnumerable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbCurveDepthInformationEnumerable"/> class.
        /// </summary>
        /// <param name="enumerable">The original enumerable containing the type of elements found in the dipsheet, these will be converted and exposed by the enumerator.</param>
        public DbCurveDepthInformationEnumerable(IEnumerable enumerable) : base(enumerable) { }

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
            // Each CurveData in the source becomes a DbCurveDepthInformation whose IntObject is
            // that element; the source must hold CurveData or the Depth cast fails.
            _enum = new DepthInformationBaseEnumerator<DbCurveDepthInformation>(enumerable);
        }


    }
}
