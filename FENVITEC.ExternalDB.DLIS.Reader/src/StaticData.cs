/*
 * Plain BaseIPObject wrapper used as the result type of Channel.Source.
 */
using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class StaticData : BaseIPObject
    {
        public StaticData(ComponentObject componentObject)
			: base(componentObject)
        {   
        }
    }
}
