/*
 * Describes a wellbore by its own uid, its parent well's uid and a name. It also lists the logs
 * and surveys available in the wellbore, with surveys held as AvailableDataDescription entries.
 * The constructor starts both lists empty, and the setters replace a list whole, accepting null.
 */
using System.Collections.Generic;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
	public class WellboreInfo
	{
		private string uidWell;
		private string uidWellbore;
		private string name;
		private List<LogInfo> logInfoList;
		private List<AvailableDataDescription> surveyInfoList;

		public WellboreInfo()
		{
			LogInfoList = new List<LogInfo>();
			SurveyInfoList = new List<AvailableDataDescription>();
		}

		public string UidWell
		{
			get{return this.uidWell;}
			set{this.uidWell = value;}
		}

		public string UidWellbore
		{
			get{return this.uidWellbore;}
			set{this.uidWellbore = value;}
		}

		public string Name
		{
			get{return this.name;}
			set{this.name = value;}
		}

		public List<LogInfo> LogInfoList
		{
			get{return this.logInfoList;}
			set{this.logInfoList = value;}
		}

		public List<AvailableDataDescription> SurveyInfoList
		{
			get{return this.surveyInfoList;}
			set{this.surveyInfoList = value;}
		}
	}
}
