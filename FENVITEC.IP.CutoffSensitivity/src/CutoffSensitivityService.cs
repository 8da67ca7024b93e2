/*
 * Keeps one cached cutoff sensitivity setup and wraps loading, saving, reporting and value
 * formatting around it. LoadOrCreate fills the cache on first use, preferring the cached object,
 * then the database copy, then a new empty one. LoadFromFile replaces the cache only when the file
 * loads. The constructor subscribes to database closing, which clears the cache so the next
 * LoadOrCreate reads again, and to application closing, which drops both subscriptions.
 */
using System;
using System.Linq;
using Misc.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Misc;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Project;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Services.Interfaces.FocusedWell;
using FENVITEC.IP.Services.Interfaces.Project;
using FENVITEC.IP.Services.Interfaces.Zones;
using RC = FENVITEC.IP.Resources.Curveviewdb;

namespace FENVITEC.IP.CutoffSensitivity
{
	public class CutoffSensitivityService : ICutoffSensitivityService
	{
		private const int DecimalPlaces = 3;
		/// <summary>
		/// Cached setup shared by LoadOrCreate and LoadFromFile; null until first load and again
		/// after a database closes.
		/// </summary>
		private ICutoffSensitivity cutoffSensitivity;

		public CutoffSensitivityService()
		{
			SubscribeToEvents();
		}
		public ICutoffSensitivity Create()
		{
			return new CutoffSensitivity();
		}
		public ICutoffSensitivity LoadOrCreate()
		{
			cutoffSensitivity = cutoffSensitivity ?? CutoffSensitivity.LoadFromDB() ?? Create();
			return cutoffSensitivity;
		}
		public ICutoffSensitivity LoadFromFile(string fileName)
		{
			var cutOffSensitivity = CutoffSensitivity.LoadFromFile(fileName);
			if (cutOffSensitivity != null)
				cutoffSensitivity = cutOffSensitivity;
			// Returns the loaded object even when it is null, so callers see a failed load while
			// the cache stays unchanged.
			return cutOffSensitivity;
		}
		public void SaveToFile(ICutoffSensitivity cutoffSensitivity, string fileName)
		{
			CutoffSensitivity.SaveToFile(cutoffSensitivity, fileName);
		}
		public string GetLoadSavePath(ICutoffSensitivity cutoffSensitivity)
		{
			// A path tied to a database number is resolved only for exactly one selected well; a
			// null setup, no wells or several wells pass -1.
			if ((cutoffSensitivity != null) && (cutoffSensitivity.Wells.Count == 1))
			{
				return Services.ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>().ResolveWellSaveFilePathWithDBNumber("",
					cutoffSensitivity.Wells[0].DatabaseNumber);
			}
			return Services.ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>().ResolveWellSaveFilePath("", -1);
		}

		private void SubscribeToEvents()
		{
			var eventAggregator = Services.ServiceContainer.Instance.GetService<IEventAggregator>();
			if (eventAggregator == null)
				return;

			eventAggregator.GetEvent<DatabaseClosedEvent>().Subscribe(DatabaseClosed);
			eventAggregator.GetEvent<Events.ApplicationClosingEvent>().Subscribe(ApplicationClosing);
		}
		private void UnsubscribeFromEvents()
		{
			var eventAggregator = Services.ServiceContainer.Instance.GetService<IEventAggregator>();
			if (eventAggregator == null)
				return;

			eventAggregator.GetEvent<DatabaseClosedEvent>().Unsubscribe(DatabaseClosed);
			eventAggregator.GetEvent<Events.ApplicationClosingEvent>().Unsubscribe(ApplicationClosing);
		}

		private void DatabaseClosed(DatabaseEventArgs args)
		{
			cutoffSensitivity = null;
		}
		private void ApplicationClosing(Events.ApplicationClosingEventArgs args)
		{
			UnsubscribeFromEvents();
		}

		public void GenerateReport(ICutoffSensitivity cutoffSensitivity, AppConstants.Cutoff.CutoffSensitivityReportFormat format, string filename = "")
		{
			var report = new CutoffSensitivityReporter(cutoffSensitivity, format, filename);
			report.GenerateReport();
		}
		public string FormatValue(double value)
		{
			// NaN and the -999 that Calculate sets when it has no data both print as "---". Other
			// values get three decimals.
			return (double.IsNaN(value) || (value == -999)) ? "---" : Misc.Units.Misc.RealToStr(value, DecimalPlaces, false, true, true);
		}
		public int GetNumberOfPercentiles(ICutoffSensitivity cutoffSensitivity)
		{
			// Uses the longest percentile list, so a table sized by it fits every parameter; the
			// empty check keeps Max from throwing.
			return cutoffSensitivity.CutoffOutputParameters.Count() == 0
				? 0 : cutoffSensitivity.CutoffOutputParameters.Max(p => p.PercentileList.Count());
		}
	}
}
