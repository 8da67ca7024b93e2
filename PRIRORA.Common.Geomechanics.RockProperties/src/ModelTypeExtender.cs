namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// Wherein lies code extending the Model type
    /// </summary>
    public static class ModelTypeExtender
    {
        /// <summary>
        /// Returns a short code unique to the modeltype
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <returns>Returns a short code unique to the modeltype.</returns>
        public static string Code(this ModelType modelType)
        {
            // These codes are matched as prefixes of the method names in the parameter file, so
            // changing one breaks the lookup.
            switch (modelType)
            {
                case ModelType.Eaton:
                    return "Eaton";
                case ModelType.MatthewsAndKelly:
                    return "Matt";
            }
            return "Unknown Type";
        }

        /// <summary>
        /// Returns an unabbreviated name for the modeltype
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <returns>The unabbreviated name of the modeltype.</returns>
        public static string Name(this ModelType modelType)
        {
            // These names must equal the method name lines in the parameter file exactly, or the
            // top and bottom depth queries find no rows.
            switch (modelType)
            {
                case ModelType.Eaton:
                    return "Eaton";
                case ModelType.MatthewsAndKelly:
                    return "Matt & Kelly";
            }
            return "Unknown Type";
        }
    }
}
