/*
 * Links an object, named by ObjectID and ObjectIID, to an optional parent. ParentID is nullable
 * and ParentIID is a string, and no navigation properties are declared.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ObjectLink : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ObjectLink()
        {
        }
    
        public Nullable<int> ParentID { get; set; }
        public string ParentIID { get; set; }
        public int ObjectID { get; set; }
        public string ObjectIID { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}
