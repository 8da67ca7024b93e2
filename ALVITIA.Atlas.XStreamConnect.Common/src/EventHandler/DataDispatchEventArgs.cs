/*
 * Carries a batch of Data items together with their EDataType. The constructor sets both once, and
 * it stores the list by reference, so later changes to that list show through.
 */
using System;
using System.Collections.Generic;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.EventHandler
{
    [Serializable]
    public class DataDispatchEventArgs : EventArgs
    {
        public DataDispatchEventArgs(EDataType dataType, List<Data> data)
        {
            Data = data;
            EDataType = dataType;
        }

        public List<Data> Data { get; private set; }
        public EDataType EDataType { get; private set; }
    }
}
