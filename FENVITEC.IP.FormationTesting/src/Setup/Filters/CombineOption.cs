/*
 * Chooses logical And or logical Or for combining conditions in setup filters.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Filters
{
    public enum CombineOption
    {
        And,
        Or
    }
}
