/*
 * Holds one string constant per property name of the well plan point entity, matching the names
 * that the getters and setters pass as literals, such as "X", and the keys of
 * DBAttributeColumnPairs.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.CodeDom.Compiler;
using GARRALIN.Kingdom.POCO;
using Callemex.Data;

namespace Callemex.Entities
{
    internal partial class TWellPlanPoint
    {
        public static class PropertyName
        {
            public const string Id  = "Id";
            public const string WellPlanId  = "WellPlanId";
            public const string X  = "X";
            public const string Y  = "Y";
            public const string Z  = "Z";
            public const string PointType  = "PointType";
            public const string PointOrder  = "PointOrder";
            /// <summary>
            /// These are property names, not column names: DBAttributeColumnPairs maps "CreateById"
            /// to the column "CreateByID", and "LastModifyById" to "LastModifyByID".
            /// </summary>
            public const string CreateById  = "CreateById";
            public const string CreateDate  = "CreateDate";
            public const string LastModifyById  = "LastModifyById";
            public const string LastModifyDate  = "LastModifyDate";
        
        }  // end of class PropertyName
    }  // end of class TWellPlanPoint
}  // end of namespace Callemex.Entities
