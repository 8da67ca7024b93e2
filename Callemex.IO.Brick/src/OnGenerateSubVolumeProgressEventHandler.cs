namespace Callemex.IO.Brick
{
    /// <summary>
    /// Reports the progress, in percent, of generating the time-slice copy of a volume.
    /// </summary>
    public delegate void OnGenerateSubVolumeProgressEventHandler(object sender, int progress);
}
