/*
 * Common base for frame and data-path objects, adding nothing to BaseIPObject.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class FrameData : BaseIPObject
    {
		public FrameData(ComponentObject componentObject)
			: base(componentObject)
		{

		}
    }
}
