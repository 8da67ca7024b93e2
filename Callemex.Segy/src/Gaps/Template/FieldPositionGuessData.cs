namespace Callemex.Applications.SegyDirect.SDK.Template
{
    /// <summary>
    /// A byte location where a header field may be, with the score it starts with: the more
    /// usual locations start higher.
    /// </summary>
    public class FieldPositionGuessData
    {
        public FieldPositionGuessData(int byteLocation, int initialScore)
        {
            ByteLocation = byteLocation;
            InitialScore = initialScore;
        }

        public int ByteLocation { get; private set; }

        public int InitialScore { get; private set; }
    }
}
