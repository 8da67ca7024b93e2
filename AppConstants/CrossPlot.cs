namespace AppConstants.CrossPlot
{
    /// <summary>How the intervals of a cross plot's Z2 axis are marked: by letters, numbers or colour blobs (letters by default).</summary>
    public enum XplotZ2IntervalDisplayStyles
    {
        LettersOntop,
        NumbersOnTop,
        ColorBlobs,
        Default = LettersOntop
    }
}
