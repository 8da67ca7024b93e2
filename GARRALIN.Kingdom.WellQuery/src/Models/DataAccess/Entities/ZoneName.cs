/*
 * Zone name with its owning author, whose name and id are both kept.
 */
using System;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class ZoneName
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string OwningAuthor { get; set; }
        public int OwningAuthorId { get; set; }
        public string NamePlusAuthor {
            get {
                // A null OwningAuthor throws here. Only an exactly empty author drops the
                // parentheses, so a single space gives "Zone ( )".
                if (this.OwningAuthor.Equals(String.Empty))
                {
                    return this.Name;
                }
                else
                {
                    return string.Format("{0} ({1})", this.Name, this.OwningAuthor);
                }
            }
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
