#region Using directives

using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Spatial;

using Callemex;
using Callemex.ComponentModel;
using Callemex.Collections;
using Callemex.Entities;
using Callemex.Data;
using Callemex.Data.Objects;

#endregion

namespace Callemex.Entities.Data {
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class KingdomContextEntityDeleter {

        internal static void MarkChildrenOfAbsObjAsDeleted(IKingdomContext context, List<Int32> IdsOfAbsObj) {
        	foreach (var oracle_items_slice in IdsOfAbsObj.Slice(1000)) {
                
                
                List<Int32> ids = context.AbsObjAttribSet.WhereIn(t => t.AbsObjId, oracle_items_slice).Select(t => t.Id).ToList();
                MarkChildrenOfAbsObjAttribAsDeleted(context, ids);
                context.SdkContext.AddDeletedEntitiesToContextById<AbsObjAttrib>(ids);
            }
        }

        internal static void MarkChildrenOfAbsObjAttribAsDeleted(IKingdomContext context, List<Int32> IdsOfAbsObjAttrib) {
        	foreach (var oracle_items_slice in IdsOfAbsObjAttrib.Slice(1000)) {
                
                
                List<Int32> ids = context.AbsObjAVStringSet.WhereIn(t => t.AbsObjAttribId, oracle_items_slice).Select(t => t.Id).ToList();
                MarkChildrenOfAbsObjAVStringAsDeleted(context, ids);
                context.SdkContext.AddDeletedEntitiesToContextById<AbsObjAVString>(ids);
            }
        }

        internal static void MarkAbsObjAttribAsDeleted(IKingdomContext context, List<Int32> Ids) {
            Collection<CallemexEntity> deleted = AbsObjAttrib.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(deleted);
        }

        internal static void MarkChildrenOfAbsObjAVStringAsDeleted(IKingdomContext context, List<Int32> IdsOfAbsObjAVString) {
        	
        }

        internal static void MarkAbsObjAVStringAsDeleted(IKingdomContext context, List<Int32> Ids) {
            Collection<CallemexEntity> deleted = AbsObjAVString.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(deleted);
        }

        internal static void MarkChildrenOfAbsObjHeaderAsDeleted(IKingdomContext context, List<Int32> IdsOfAbsObjHeader) {
        	
        }

        internal static void MarkChildrenOfActiveDeviationAsDeleted(IKingdomContext context, List<Int32> IdsOfActiveDeviation) {
        	
        }

        internal static void MarkActiveDeviationAsDeleted(IKingdomContext context, List<Int32> Ids) {
            Collection<CallemexEntity> deleted = ActiveDeviation.CreateEntitiesAsDeleted(Ids);
            context.MarkEntitiesAsDeleted(deleted);
        }

        internal static void MarkChildrenOfActivityTypeAsDeleted(IKingdomContext context, List<Int32> IdsOfActivityType) {
        	
        }

        internal static void MarkChildrenOfAuditUserAsDeleted(IKingdomContext context, List<Int32> IdsOfAuditUser) {
        	
        }

        internal static void MarkChildrenOfAuthoredNameAsDeleted(IKingdomContext context, List<Int32> IdsOfAuthoredName) {
        	
        }

        internal static void MarkChildrenOfBaseManagerObjectAsDeleted(IKingdomContext context, List<Int32> IdsOfBaseManagerObject) {
        	
        }

        internal static void MarkChildrenOfBasinNameAsDeleted(IKingdomContext context, List<Int32> IdsOfBasinName) {
        	
        }
    }

}
