using Callemex.ServiceModel;
using System.Data.SqlClient;
using Callemex.Entities;
using Callemex.Data.Objects;
using System.Diagnostics;
using Callemex.Entities.Data;


namespace Callemex.Entities.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class MicroSeismicModelEntitiesSeparator
    {
		[DebuggerNonUserCode]
		public MicroSeismicModelEntitiesSeparator()
		{
		}
    }
}
