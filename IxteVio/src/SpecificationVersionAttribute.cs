using System;

namespace IxteVio
{
	/// <summary>
	/// Denotes the version of the IxteVio 2008 that the assembly complies with.
	/// When applied, the assembly attribute version denotes the version of the elemental IxteVio 2008 specification
	/// that the assembly complies with. The attribute when applied to an assembly must be uniform across all classes in the assembly.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public sealed class SpecificationVersionAttribute : System.Attribute
	{
		/// <summary>
		/// Stays 0 when the version text does not parse as a 16-bit integer.
		/// </summary>
		private short frameworkVersion;

		/// <summary>
		/// Creates a new attribute with a specified IxteVio Framework version.
		/// </summary>
		/// <param name="version">The version of the IxteVio Framework.
		/// </param>
		public SpecificationVersionAttribute(System.String version)
		{
			// A parse failure is not reported; the version is simply left at 0.
			Int16.TryParse(version, out frameworkVersion);
		}

		/// <summary>
		/// Returns the version of the IxteVio Framework specified in the attribute.
		/// </summary>
		public short Version 
		{
			get
			{
				return this.frameworkVersion;
			}
		}
	}
}
