namespace IxteVio.Unit
{
   /// <summary>
   /// Entry point for unit catalogs, base measurements and XML unit systems.
   /// </summary>
   public interface IUnitService
    {
        /// <summary>
        /// The string which is the XML presenting the unit system.
        /// </summary>
        /// <param name="unitSystem">The unit system in XML format.</param>
        /// <returns>A unit system object.</returns>
        IUnitSystem FromXML(string unitSystem);

        /// <summary>
        /// The array of unit catalogs.
        /// </summary>
        IUnitCatalog[] Catalogs
        {
            get;
        }

        /// <summary>
        /// The array of catalog identities.
        /// </summary>
        IIdentity[] CatalogIdentities
        {
            get;
        }

        /// <summary>
        /// The array of base measures.
        /// </summary>
        IBaseMeasurement[] BaseMeasurements
        {
            get;
        }

        /// <summary>
        /// The array of base names.
        /// </summary>
        string[] BaseMeasurementNames
        {
            get;
        }

        /// <summary>
        /// The dimensionless base measure.
        /// </summary>
        IBaseMeasurement Dimensionless
        {
            get;
        }

        /// <summary>
        /// Returns the unit catalog with the specified name and version.
        /// </summary>
        /// <param name="catalogName">The catalog name.</param>
        /// <param name="catalogVersion">The catalog version.</param>
        /// <returns>The unit catalog.</returns>
        IUnitCatalog GetCatalog(string catalogName, string catalogVersion);

        /// <summary>
        /// Retrieves the base measurement given the base measurement name.
        /// </summary>
        /// <param name="measurementName">The name of the base measurement.</param>
        /// <returns>Returns the base measurement.</returns>
        IBaseMeasurement GetBaseMeasurement(string measurementName);
    }
}
