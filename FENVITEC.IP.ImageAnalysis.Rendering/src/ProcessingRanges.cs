/*
 * A plain list of processing ranges that adds no members of its own.
 */
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
	public class ProcessingRanges : List<IProcessingRange>
	{
	}
}
