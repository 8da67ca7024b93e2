using Callemex.Entities.Data.Properties;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Callemex.Entities.Data
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class CommonContextValidator
    {
        public void ValidateEntries(ICommonContext context, IEnumerable<CallemexEntity> entitiesToValidate)
        {
            bool allEntitiesAreValid;

            foreach (CallemexEntity e in entitiesToValidate)
            {
                if (!e.IsIdSet)
                {
                    context.SetNextID(e);
                }
            }

            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(Author)).Select(item => (item as Author)));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(TableName)).Select(item => (item as TableName)));
            this.ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(Permission)).Select(item => (item as Permission)));
            allEntitiesAreValid = true;
            foreach (CallemexEntity entity in entitiesToValidate)
            {
                if (!entity.IsEntityValid)
                {
                    allEntitiesAreValid = false;
                }
            }
            if (!allEntitiesAreValid)
            {
                throw new System.InvalidOperationException(Resources.EntityFrameworkUnableToSave);
            }
        }

        public void ValidateSet(ICommonContext context, IEnumerable<Author> entities)
        {
        }

        public void ValidateSet(ICommonContext context, IEnumerable<TableName> entities)
        {
        }

        public void ValidateSet(ICommonContext context, IEnumerable<Permission> entities)
        {
        }
    }
}
