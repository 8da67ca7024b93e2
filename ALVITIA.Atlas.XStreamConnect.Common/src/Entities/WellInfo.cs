/*
 * Describes a well by its uid and name, together with the wellbores under it. The constructor
 * starts WellboreInfoList empty, but the setter accepts any list, including null.
 */
using System.Collections.Generic;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
	public class WellInfo
	{
		private string uidWell;
		private string name;
		private List<WellboreInfo> wellboreInfoList;

		public WellInfo()
		{
			WellboreInfoList = new List<WellboreInfo>();
		}

		public string UidWell
		{
			get{return this.uidWell;}
			set{this.uidWell = value;}
		}

		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		public List<WellboreInfo> WellboreInfoList
		{
			get{return this.wellboreInfoList;}
			set{this.wellboreInfoList = value;}
		}
	}
}
