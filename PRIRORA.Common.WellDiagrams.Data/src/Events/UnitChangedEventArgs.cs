/*
 * Event data for a unit system change, carrying the old and new unit types as public fields.
 */
using System;

namespace PRIRORA.Common.WellDiagrams.Data.Events
{
    public class UnitChangedEventArgs : EventArgs
    {
        public Enums.WellDiagramUnitType NewUnitType;
        public Enums.WellDiagramUnitType OldUnitType;
        /// <summary>
        /// False when the constructor's third argument is left out.
        /// </summary>
        public bool UpdateLabelsOnly;

        public UnitChangedEventArgs(Enums.WellDiagramUnitType oldUnitType, Enums.WellDiagramUnitType newUnitType, bool updateLabelsOnly = false)
        {
            OldUnitType = oldUnitType;
            NewUnitType = newUnitType;
            UpdateLabelsOnly = updateLabelsOnly;
        }
    }
}
