/*
 * Selects imperial or metric units; marked Serializable so it can be serialized.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
	[System.Serializable]
	public enum WellDiagramUnitType
	{
		Imperial,
		Metric
	}
}
