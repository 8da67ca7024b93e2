/*
 * Lists the kinds of formation test: Single, Multiple, RFT, or Undefined.
 */
namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
    public enum TestType
    {
        Single,
        Multiple,
        RFT,
        Undefined
    }
}
