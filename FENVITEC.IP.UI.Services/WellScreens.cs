using System;
using System.Collections.Generic;

namespace FENVITEC.IP.UI.Services.Interfaces
{
    /// <summary>Opens the window that corrects the coordinate reference systems of wells.</summary>
    public interface ICoordinateCorrectionService
    {
        void DisplayCoordinateCorrectionForm();
    }

    /// <summary>
    /// The dialog that shows the database options page: it saves the page's choices when the user
    /// accepts (Saved), and asks for the focus of the page's choices.
    /// </summary>
    public interface IDatabaseOptionsHost
    {
        event EventHandler Saved;

        event EventHandler DefaultPwiKeyboardFocused;

        event EventHandler CurrentDbPwiKeyboardFocused;
    }

    /// <summary>A well as a well list names it.</summary>
    public interface IWellData
    {
        int WellId { get; }

        string WellName { get; }

        bool IsLoaded { get; }

        IEnumerable<string> WellListNames { get; }
    }

    /// <summary>A well with its position, as a map shows it.</summary>
    public interface IWellMapData
    {
        int WellId { get; }

        string WellName { get; }

        bool IsLoaded { get; }

        string UtmZone { get; }

        string PositionX { get; }

        string PositionY { get; }
    }

    /// <summary>The program's map of wells and its well lists.</summary>
    public interface IMappingUIService
    {
        void SaveWellList(List<IWellData> wells);

        void ShowWellMap(List<IWellMapData> wells);
    }
}
