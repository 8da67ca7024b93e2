/*
 * A named county record with creation and modification fields and four collections of well and
 * borehole records that point at it.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    public class County : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public County()
        {
            // All four collections start as empty sets, so a new county can be filled through Add
            // without null checks. Each is still a settable property and may later be replaced or
            // set to null.
            this.Wells = new HashSet<Well>();
            this.WellNEandOhios = new HashSet<WellNEandOhio>();
            this.BoreholeNEandOhios = new HashSet<BoreholeNEandOhio>();
            this.TWellNEandOhios = new HashSet<TWellNEandOhio>();
        }
    
        public string Name { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public virtual ICollection<Well> Wells { get; set; }
        public virtual ICollection<WellNEandOhio> WellNEandOhios { get; set; }
        public virtual ICollection<BoreholeNEandOhio> BoreholeNEandOhios { get; set; }
        public virtual ICollection<TWellNEandOhio> TWellNEandOhios { get; set; }
    }
}
