/*
 * Converts well diagram lengths to feet, the model unit, choosing the source unit once from the
 * diagram's unit system.
 */
using System;
using FENVITEC.IP.DBFieldModel.Interfaces;
using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace FENVITEC.IP.DBFieldModel
{
    public class WellDiagramUnitConvertor : IWellDiagramUnitConvertor
    {
        #region Fields

        private readonly Unit _feetUnit;
        private readonly Unit _wellDiagramLengthUnit;

        #endregion

        #region Constructor

        public WellDiagramUnitConvertor(IWellDiagram wellDiagram)
        {
            // Null is rejected up front because the diagram's unit type is read just below.
            if (wellDiagram == null)
                throw new ArgumentNullException("wellDiagram", "Well diagram cannot be null");

            var unitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Length);
            _feetUnit = unitCategory.GetUnit(UnitCatalogue.UnitTypes.Feet);
            // Imperial diagrams are read as inches and every other unit type as metres, so an
            // imperial length of 24 converts to 2 feet.
            var wdLengthUnitType = wellDiagram.UnitType == WellDiagramUnitType.Imperial
                                       ? UnitCatalogue.UnitTypes.Inches
                                       : UnitCatalogue.UnitTypes.Metres;
            _wellDiagramLengthUnit = unitCategory.GetUnit(wdLengthUnitType);
        }
        #endregion

        #region Public Methods

        public double LengthToModelUnits(double wellDiagramLength)
        {
            // The unit pair is fixed at construction, so later changes to the diagram's unit type
            // are not picked up.
            return _wellDiagramLengthUnit.ToUnit(_feetUnit, wellDiagramLength);
        }
        
        #endregion        
    }
}
