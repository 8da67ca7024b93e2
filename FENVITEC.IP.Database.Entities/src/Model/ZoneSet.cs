/*
 * Entity for a named and typed set of zones that belongs to a well.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace FENVITEC.IP.Database.Entities.Model
{
    public class ZoneSet
    {
        #region Public Entity Framework Properties
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int ZoneSetID { get; set; }     

        public virtual Well Well { get; set; }

        public virtual int WellID { get; set; }

        public virtual string Name { get; set; }

        public virtual string ZoneSetType { get; set; }

        /// <summary>
        /// Count is a plain stored value, not derived from Zones, so it matches the collection only
        /// if whoever sets it keeps it in step.
        /// </summary>
        public virtual int Count { get; set; }

        public virtual ICollection<Zone> Zones { get; set; }

        #endregion

        #region Constructors
        #endregion
    }
}
