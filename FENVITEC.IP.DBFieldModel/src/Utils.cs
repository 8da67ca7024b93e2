/*
 * Holds shared helpers for the database field model. The palette cache is created on first access
 * from the application profile path supplied by the service container. Unit objects for degrees,
 * inches and feet are fetched once, when the class is initialised.
 */
using FENVITEC.IP.Charting;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.DBFieldModel
{
    static class Utils
    {
        private static PaletteCache _paletteCache;

        internal static PaletteCache PaletteCache
        {
            get
            {
                return _paletteCache ?? 
                      (_paletteCache = new PaletteCache(((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<API.Services.IFilePath>().ApplicationProfilePath));
            }
        }

        #region Units

        internal static Unit Degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degrees);
        internal static Unit Inches = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches);
        internal static Unit Feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
        #endregion
    }
}
