/*
 * Adds to SharedNameBase a ProducingField collection, which the constructor creates empty so that
 * items can be added without a null check.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BasinName table.
    /// </summary>
    public partial class BasinName : SharedNameBase
    {
        public BasinName()
        {
            this.ProducingFields = new HashSet<ProducingField>();
        }

        public virtual ICollection<ProducingField> ProducingFields { get; set; }
    }
}
