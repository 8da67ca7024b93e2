/*
 * Kinds of node in the setup tree, from titles, sets and wells through filters, curve types,
 * crossplots, curves, models and files.
 */
namespace FENVITEC.IP.FormationTesting.Setup.Tree
{
    public enum CustomNodeType
    {
        Title,
        Set,
        Well,
        Filter,
        CurveType,
        TimeCurveType,
        Crossplot,
        CrossplotFile,
        Curve,
        Model,
        File,
        AllFiles,
        Misc
    }
}
