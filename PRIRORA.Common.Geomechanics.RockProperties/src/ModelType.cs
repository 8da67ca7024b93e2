/*
 * Enumerates two model choices, Eaton and MatthewsAndKelly.
 */
namespace PRIRORA.Common.Geomechanics.RockProperties
{
    public enum ModelType { Eaton, MatthewsAndKelly };
}
