using System.Collections.Generic;

namespace FENVITEC.IP.API
{
    /// <summary>Something of the unit catalogue known by name: a unit or a category of units.</summary>
    public interface IConversionBase
    {
        string Name { get; }
    }

    public partial interface IUnit : IConversionBase
    {
        /// <summary>The other names the unit is read from.</summary>
        IEnumerable<string> Aliases { get; }

        IUnitCategory UnitCategory { get; }
    }

    /// <summary>The units of one quantity, such as length.</summary>
    public interface IUnitCategory : IConversionBase
    {
        IEnumerable<IUnit> Units { get; }
    }
}
