namespace com.ixtevio
{
    /// <summary>
    /// Clip/Shift/Scale attributes struct returned from a seismic data query
    /// </summary>
    public interface IClipShiftScaleAttributes
    {
        /// <summary>
        /// Nothing in this interface keeps minClip at or below maxClip.
        /// </summary>
        float minClip();

        void setMinClip(float minClip);

        float maxClip();

        void setMaxClip(float maxClip);

        float shift();

        void setShift(float shift);

        float scale();

        void setScale(float scale);
    }
}
