using System;

namespace IxteVio.Metamodel
{

    /// <summary>
    /// A collection of constants related to the Metamodel Service.
    /// </summary>
    /// <since>IxteVio 1.2</since>
    /// 
    /// <version>1.2</version>
    public sealed class MetamodelServiceConstants {
        /// <summary>
        /// Instances carry no state; the constant is static.
        /// </summary>
        public MetamodelServiceConstants() {

        }

        /// <summary>
        /// The name of the core IxteVio Model.
        /// </summary>
        public static readonly String IXTEVIO_MODEL = "IxteVio";
    }
}
