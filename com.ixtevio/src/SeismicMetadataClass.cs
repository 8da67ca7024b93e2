/*
 * Gives the partial SeismicMetadataClass an empty public parameterless constructor.
 */
namespace com.ixtevio {
    public partial class SeismicMetadataClass : ISeismicMetadataClass {
        public SeismicMetadataClass() {
        }
    }
}
