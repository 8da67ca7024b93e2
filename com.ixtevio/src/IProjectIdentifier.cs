/*
 * Three strings name one project (store type, installation, project name), the same values
 * IProjectSet's three-string addProject and removeProject overloads take.
 */
namespace com.ixtevio {
	using System.ComponentModel;

	[Description("Contains data to identify a project.")]
	public interface IProjectIdentifier {
		[Description("Data store type.")]
		string dataStoreType {
			get;
			set;
		}

		[Description("Data store installation name.")]
		string dataStoreInstallationName {
			get;
			set;
		}

		[Description("Project name.")]
		string projectName {
			get;
			set;
		}
	}
}
