/*
 * Holds tools in insertion order and looks each up by its Name, which must be unique.
 */
using System;
using System.Collections.ObjectModel;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    public class ToolCollection : KeyedCollection<String, Tool>
    {
        protected override String GetKeyForItem(Tool item)
        {
            return item.Name;
        }
    }
}
