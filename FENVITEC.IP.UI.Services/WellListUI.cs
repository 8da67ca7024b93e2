using System.Collections.Generic;
using System.Windows.Forms;

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>How the well list dialog opens.</summary>
    public enum WellListCustomUILoadBehaviour
    {
        /// <summary>The user picks a saved well list whose wells are returned.</summary>
        AlwaysChooseWellList
    }

    /// <summary>The program's dialog that loads a saved well list.</summary>
    public interface IWellListUIService
    {
        /// <summary>The wells of the list the user chose; none when the dialog is cancelled.</summary>
        IEnumerable<IWellData> DisplayWellListLoadUI(IWin32Window owner, WellListCustomUILoadBehaviour behaviour);
    }
}
