// Stand-in for the MATLAB automation server's interop interface (MLApp.MLApp): only the members
// that 069's MatLabProxy calls. The object behind it would come from the COM server.
namespace MLApp
{
    public interface MLApp
    {
        /// <summary>Runs a MATLAB command and returns what it printed.</summary>
        string Execute(string name);

        /// <summary>Puts a value into a MATLAB workspace ("base" or "global") under that name.</summary>
        void PutWorkspaceData(string name, string workspace, object data);

        /// <summary>1 shows the MATLAB command window, 0 hides it.</summary>
        int Visible { get; set; }
    }
}
