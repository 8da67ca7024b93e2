/*
 * Entity for a database record that holds its location, its name and the wells it contains.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace FENVITEC.IP.Database.Entities.Model
{
    public class IpDatabase
    {
        #region Public Entity Framework Properties

        /// <summary>
        /// DatabaseGeneratedOption.None means the database creates no identity value, so each new
        /// row needs a unique IpDatabaseID set before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int IpDatabaseID { get; set; }

        public virtual string Location { get; set; }
        public virtual string Name { get; set; }

        /// <summary>
        /// Represents the one-to-many relationship <c>IpDatabase.Wells</c> to <c>Well.IpDatabase</c>.
        /// </summary>
        public virtual ICollection<Well> Wells { get; set; }

        #endregion

        #region Constructors
        #endregion

    }
}
