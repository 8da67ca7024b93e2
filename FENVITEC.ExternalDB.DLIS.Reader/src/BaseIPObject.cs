/*
 * Wraps a ComponentObject read from a DLIS logical file and gives subclasses helpers that turn one
 * of its attribute value lists into typed lists. Each helper looks the list up by attribute label
 * and returns an empty list when the attribute is missing or empty, so callers get an empty list
 * rather than null in those cases. Name, LogicalFile and ToString pass through to the wrapped
 * object, which subclasses reach through the protected field.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class BaseIPObject
    {
        protected ComponentObject componentObject;

        public BaseIPObject(ComponentObject componentObject)
        {
            this.componentObject = componentObject;
        }

		/// <summary>
		/// Adds the separator only when both strings are non-empty, so a loop can build a list
		/// without a leading separator: concat("", "A", ", ") gives "A" and concat("A", "B", ", ")
		/// gives "A, B".
		/// </summary>
		protected string concat(string value, string part, string chr)
		{
			if (part == "")
				return value;
			else if (value == "")
				return part;
			else
				return value + chr + part;
		}

		protected List<string> getStringList(string index)
		{
			List<string> result = new List<string>();
			ValueList valueList = componentObject.ValueList(index);
			if (valueList != null && valueList.Count > 0)
			{
				foreach (Object item in valueList)
				{
					result.Add(item.ToString());
				}
			}
			return result;
		}

		protected List<int> getIntList(string index)
		{
			List<int> result = new List<int>();
			ValueList valueList = componentObject.ValueList(index);
			if (valueList != null && valueList.Count > 0)
			{
				foreach (Object item in valueList)
				{
                    // Convert.ToInt32 throws on an element it can't convert, so one bad element
                    // fails the whole list.
                    result.Add(Convert.ToInt32(item));
				}
			}
			return result;
		}

		protected List<double> getDoubleList(string index)
		{
			List<double> result = new List<double>();
			ValueList valueList = componentObject.ValueList(index);
			if (valueList != null && valueList.Count > 0)
			{
				foreach (Object item in valueList)
				{
					result.Add(Convert.ToDouble(item));
				}
			}
			return result;
		}

		protected List<RepresentationCode> getRepCodeList(string index)
		{
			List<RepresentationCode> result = new List<RepresentationCode>();
			ValueList valueList = componentObject.ValueList(index);
			if (valueList != null && valueList.Count > 0)
			{
				foreach (Object item in valueList)
				{
					// An unboxing cast, so an element that is not a boxed value of the enum or of
					// its underlying type throws InvalidCastException.
					result.Add((RepresentationCode)item);
				}
			}
			return result;
		}

        public ComponentObject ComponentObject
        {
            get { return componentObject; }
        }
        
        public String Name
        {
            get { return componentObject.Name; }
        }

        public String FullName
        {
            get { return ToString(); }
        }

        public LogicalFile LogicalFile
        {
            get { return componentObject.LogicalFile; }
        }

        override public String ToString()
        {
            return this.ComponentObject.ToString();
        }
    }
}
