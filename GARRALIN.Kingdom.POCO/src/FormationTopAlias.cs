/*
 * Links two formation top names as aliases, one under a current author and one under an aliased
 * author, with an optional AliasOrder. The two name ids are required ints, while both author ids
 * are nullable. Each id is a separate field from the matching FormationTopName reference.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FormationTopAlias : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public FormationTopAlias()
        {
        }

        public System.Nullable<int> AliasOrder { get; set; }

        public System.Nullable<int> CurrentAuthorId { get; set; }

        public System.Nullable<int> AliasedAuthorId { get; set; }

        public int CurrentAuthorFormationTopNameId { get; set; }

        public int AliasedAuthorFormationTopNameId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.FormationTopName CurrentAuthorFormationTopName { get; set; }

        public virtual POCO.FormationTopName AliasedAuthorFormationTopName { get; set; }

    }
}
