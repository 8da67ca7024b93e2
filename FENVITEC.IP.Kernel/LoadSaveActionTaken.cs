namespace FENVITEC.IP.Kernel
{
    /// <summary>What the load/save dialog of a parameter set did: nothing, loaded it from a file, or saved it to one.</summary>
    public enum TLoadSaveActionTaken
    {
        acNone,
        acLoad,
        acSave
    }
}
