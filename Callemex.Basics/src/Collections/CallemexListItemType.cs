/*
 * Numbers the kinds of items a Callemex list can hold with fixed explicit values from 0 to 17.
 * WellList, Volume and MicroseismicList are aliases that share the values of Well, Volumetric and
 * MicroSeismicPointSet.
 */
namespace Callemex.Collections
{
    #region Enumerations

    /// <summary>
    /// Enum CallemexListItemType
    /// </summary>
    public enum CallemexListItemType
    {
        Author = 0,
        Borehole = 1,
        Fault = 2,
        FormationTop = 3,
        Grid = 4,
        Horizon2D = 5,
        Horizon3D = 6,
        Log = 7,
        Survey2D = 8,
        Survey3D = 9,
        TimeDepth =10,
        Well = 11,
        Volumetric = 12,
        MicroSeismicPointSet = 13,
        Culture =14,
        Seismic2D = 15,
        Seismic3D = 16,
        FaultCut = 17,
        WellList = Well,
        Volume = Volumetric,
        MicroseismicList = MicroSeismicPointSet,
    }

    #endregion Enumerations
}
