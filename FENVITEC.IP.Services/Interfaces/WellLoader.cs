// What a well loader offers the user to load: wells from another data store, and groups of them.
namespace FENVITEC.IP.Services.Interfaces.WellLoader
{
    /// <summary>A well of another data store that the user can choose to load.</summary>
    public interface ILoadableWell
    {
        string Name { get; }

        string Uwi { get; }

        bool Selected { get; set; }
    }

    /// <summary>A named group of wells of another data store that the user can choose to load.</summary>
    public interface ILoadableWellGroup
    {
        string Name { get; }

        int NumWells { get; }

        bool Selected { get; set; }
    }
}
