using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.UserApps
{
    /// <summary>The unit's name, its other names and its category, as the unit catalogue knows them.</summary>
    public partial class UserAppUnit
    {
        public string Name => Unit.Name;

        public IEnumerable<string> Aliases => Unit.Aliases ?? new List<string>();

        public IUnitCategory UnitCategory => Unit.Category == null ? null : new UserAppUnitCategory(Unit.Category);
    }

    /// <summary>A category of the unit catalogue, such as length, and its units.</summary>
    public class UserAppUnitCategory : IUnitCategory
    {
        private readonly FENVITEC.IP.Units.UnitCategory category;

        public UserAppUnitCategory(FENVITEC.IP.Units.UnitCategory category)
        {
            this.category = category;
        }

        public string Name => category.Name;

        public IEnumerable<IUnit> Units => category.Units.Select(UserAppUnit.From).ToArray();
    }
}
