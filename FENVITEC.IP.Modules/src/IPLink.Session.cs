using Borland.Vcl;

/// <summary>The rest of the user program: what happens when the session's window closes.</summary>
public partial class IPLink
{
    /// <summary>
    /// The window is freed with the session's control, the control lets go of the program's
    /// events, the MATLAB side cleans up and its runtime is released; Acoustic Waveforms may then
    /// run again.
    /// </summary>
    private void SessionFormHostClose(object Sender, ref TCloseAction Action)
    {
        Action = TCloseAction.caFree;
        if (_sessionControl != null)
            _sessionControl.CleanUp();
        if (_matlabInterface != null)
        {
            if (_matlabInterface.MCRInterface != null && _matlabInterface.MCRInterface.Initialized)
                _matlabInterface.CleanUp();
            _matlabInterface.Dispose();
        }
        _sessionControl = null;
        _sessionFormHost = null;
        _isAWPRunningAlready = false;
    }
}
