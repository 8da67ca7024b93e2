/*
 * Holds one survey point as a Data item. MD, TVD, Incl, Azim, NS and EW are ValueData pairs of
 * value text and unit text. DateTime, Comment, ToolType, StatusSurveyPoint and TypeSurveyPoint are
 * plain strings, so nothing here parses or checks them. SanitizerUtil rewrites the units of the
 * six ValueData properties in place when a unit rule matches, and leaves null ones null.
 */
using System;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common.Entities
{
	public class SurveyData : Data
	{
		private ValueData md;
		private string dateTime;
		private string comment;
		private ValueData azim;
		private ValueData ew;
		private ValueData incl;
		private ValueData ns;
		private string statusSurveyPoint;
		private string toolType;
		private ValueData tvd;
		private string typeSurveyPoint;

		public SurveyData()
		{ }

		public ValueData Azim
		{
			get{return this.azim;}
			set{this.azim = value;}
		}

		public string Comment
		{
			get{return this.comment;}
			set{this.comment = value;}
		}

		public string DateTime
		{
			get{return this.dateTime;}
			set{this.dateTime = value;}
		}

		public ValueData EW
		{
			get{return this.ew;}
			set{this.ew = value;}
		}

		public ValueData Incl
		{
			get{return this.incl;}
			set{this.incl = value;}
		}

		public ValueData MD
		{
			get{return this.md;}
			set{this.md = value;}
		}

		public ValueData NS
		{
			get{return this.ns;}
			set{this.ns = value;}
		}

		public string StatusSurveyPoint
		{
			get{return this.statusSurveyPoint;}
			set{this.statusSurveyPoint = value;}
		}

		public string ToolType
		{
			get{return this.toolType;}
			set{this.toolType = value;}
		}

		public ValueData TVD
		{
			get{return this.tvd;}
			set{this.tvd = value;}
		}

		public string TypeSurveyPoint
		{
			get{return this.typeSurveyPoint;}
			set{this.typeSurveyPoint = value;}
		}
	}
}
