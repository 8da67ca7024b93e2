using System.Collections;
using FENVITEC.FieldModel.Image;


namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// Encapsulates a
    /// generic enumerable containing <see cref="DbCurveSampleSetInformation"/> elements for use in the UI by the <see cref="CAFWrapper"/>.
    /// </summary>
    public class DbCurveSampleSetInformationEnumerable : SampleSetInformationBaseEnumerable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbCurveSampleSetInformationEnumerable" /> class.
        /// </summary>
        /// <param name="enumerable">The original enumerable containing the type of elements found in the dipsheet, these will be converted and exposed by the enumerator.</param>
        public DbCurveSampleSetInformationEnumerable(IEnumerable enumerable) : base(enumerable) { }

        /// <summary>
        /// Sets the enumerator used by the collection to an instance of
        /// <see cref="SampleSetInformationBaseEnumerator{TDerivedInformationType}"/>.
        /// </summary>
        /// <param name="enumerable">Source enumerable containing the types of elements found in the Dipsheet.</param>
        /// <remarks>
        /// Never call directly, called by constructor and by each GetEnumerator to initialize
        /// the enumerator in conjunction with the <paramref name="enumerable"/> passed into it.
        /// </remarks>
        protected override sealed void SetEnumerator(IEnumerable enumerable)
        {
            // Each element becomes a DbCurveSampleSetInformation; sealed so derived types cannot
            // swap the wrapper type. Elements must be CurveData values.
            _enum = new SampleSetInformationBaseEnumerator<DbCurveSampleSetInformation>(enumerable);
        }
    }
}
