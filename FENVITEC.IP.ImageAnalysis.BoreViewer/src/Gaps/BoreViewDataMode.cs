namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// What the bore viewer shows: the image of its tool, or, in QC mode, the calipers of the
    /// well's pad-based tool drawn as points for checking and repair.
    /// </summary>
    public enum BoreViewDataMode
    {
        Normal = 0,
        QCMode = 1
    }
}
