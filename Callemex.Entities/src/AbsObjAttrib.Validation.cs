using GARRALIN.Kingdom.POCO;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	internal partial class AbsObjAttrib : CallemexEntity
	{
		internal void ValidateEntity()
		{}
	}
}
