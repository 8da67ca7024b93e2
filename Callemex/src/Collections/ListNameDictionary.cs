using System.Collections.Generic;
using System.Reflection;

namespace Callemex.Collections
{
    /// <summary>
    /// The name of the list of each <see cref="CallemexListItemType"/>: the first name the type
    /// declares for the value, such as "Borehole".
    /// </summary>
    public sealed class ListNameDictionary : Dictionary<CallemexListItemType, string>
    {
        private static readonly ListNameDictionary _namesInstance = new ListNameDictionary();

        private ListNameDictionary()
        {
            foreach (var field in typeof(CallemexListItemType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var listType = (CallemexListItemType)field.GetValue(null);
                if (!ContainsKey(listType))
                {
                    Add(listType, field.Name);
                }
            }
        }

        public static ListNameDictionary NamesInstance
        {
            get { return _namesInstance; }
        }
    }
}
