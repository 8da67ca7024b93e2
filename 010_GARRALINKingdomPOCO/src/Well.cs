namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the Well table: a well and the boreholes drilled from it.
    /// </summary>
    public partial class Well : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Well()
        {
            this.Boreholes = new HashSet<Borehole>();
        }

        public virtual ICollection<Borehole> Boreholes { get; set; }
    }
}
