/*
 * Holds a Name plus GCCode and EPSGCode strings, with no checks on any of them.
 */
using Callemex.Configuration;
using Callemex.Properties;

namespace Callemex.CoordinateSystem
{
	public class CoordinateSystemIdentifier
	{
		public string Name { get; set; }
		public string GCCode { get; set; }
		public string EPSGCode { get; set; }
	}
}
