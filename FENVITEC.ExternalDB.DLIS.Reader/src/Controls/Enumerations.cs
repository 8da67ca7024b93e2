/*
 * Declares the tree view display options (AllInformation is an alias of Detailed), the grid view
 * modes and a row-selection callback delegate.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader.Controls
{
    public enum TreeViewOptions
    {
        Detailed,
        JustFramesAndChannels,
        WellsOnly,
        SingleFile,
        AllInformation = Detailed
    }
    public enum GridViewMode
    {
        Default,
        ShowFramesForChannels
    }

    public delegate void ViewGridRowSelected(object sender, EventArgs e);
}
