using System.Collections;
using FENVITEC.FieldModel.Image;

namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Encapsulates a generic enumerable containing <see cref="DbCurveSampleInformation"/> 
    /// elements for use in the wrapper.
    /// </summary>
    public class DbCurveSampleInformationEnumerable : SampleInformationBaseEnumerable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbCurveSampleInformationEnumerable" /> class.
        /// </summary>
        /// <param name="enumerable">The original enumerable containing the type of elements found 
        /// in the dipsheet, these will be converted and exposed by the enumerator.</param>
        public DbCurveSampleInformationEnumerable(IEnumerable enumerable) : base(enumerable) { }

        /// <summary>
        /// Sets the enumerator used by the collection to an instance of
        /// <see cref="SampleInformationBaseEnumerator{TDerivedInformationType}"/>.
        /// </summary>
        /// <param name="enumerable">Source enumerable containing the types of elements found in 
        /// the Dipsheet.</param>
        /// <remarks>
        /// Never call directly, called by constructor and by each GetEnumerator to initialize
        /// the enumerator in conjunction with the <paramref name="enumerable"/> passed into it.
        /// </remarks>
        protected override void SetEnumerator(IEnumerable enumerable)
        {
            // Each element must be a CurveDataPoint, which DbCurveSampleInformation casts to when
            // read.
            _enum = new SampleInformationBaseEnumerator<DbCurveSampleInformation>(enumerable);
        }
    }
}
