#if !linux
namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    public enum HistogramPlotsAnalysisDirection
    {
        TopDown,
        BottomUP
    }
}
#endif
