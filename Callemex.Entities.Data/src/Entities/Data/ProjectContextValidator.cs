using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.Entities;
using Callemex.Data.Objects;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Callemex.Entities.Files;
using Callemex.Entities.Data.Properties;

namespace Callemex.Entities.Data
{
	/// <summary>
	/// There are no comments for Callemex.Entities.Data.ProjectContextValidator in the schema.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	internal class ProjectContextValidator
	{
		public ProjectContextValidator()
		{
		}

		public void ValidateEntries(IProjectContext context, IEnumerable<IEntityValidate> entitiesToValidate)
		{
			ValidateSet(context, entitiesToValidate.Where(entity => entity.GetType() == typeof(ProjectTable)).Select(item => (ProjectTable)item));
			bool isEntityValid = true;
			// Verify here that our entities are valid.
			foreach (var entity in entitiesToValidate)
			{
				if (!entity.IsEntityValid)
				{
					isEntityValid = false;
				}
			}
			if (!isEntityValid)
			{
				throw new InvalidOperationException(Resources.EntityFrameworkUnableToSave);
			}
		}
		public void ValidateSet(IProjectContext context, IEnumerable<ProjectTable> entities)
		{
		}
	}
}
