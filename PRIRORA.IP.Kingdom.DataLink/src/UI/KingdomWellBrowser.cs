/*
 * Builds and filters a list of wells the user can pick from, taken either from Kingdom boreholes
 * or from IP wells. A Start overload fills the list, skipping wells already matched on the other
 * side, then applies the current filter and clears any selection. A view binds to FilteredWells
 * and Filter, which change notifications keep in sync. Grid selection updates Selected through
 * SelectCommand. Both SelectCommand and DismissCommand end by raising SelectionMade; after a
 * dismiss, Selected is null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Interop;
using DALDELIO.Common.Controls.WinForms;
using DALDELIO.Common.Controls.WinForms.Converters;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Controllers;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Services;
using FENVITEC.IP.Database;
using FENVITEC.IP.InternalServices;
using FENVITEC.IP.Resources;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.Utils.NET;
using FENVITEC.Utils.NET.Events;
using FENVITEC.Utils.NET.Threading;
using Callemex;
using Callemex.Basics;
using Callemex.Data;
using Callemex.Data.Repository;
using Callemex.Data.Repository.Filters;
using Callemex.Data.Repository.Resolvers;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Internal;
using Callemex.Entities.System;
using Callemex.SDK;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using PRIRORA.IP.Kingdom.DataLink.Wizard;
using WQ = GARRALIN.Kingdom.WellQuery;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
	/// <summary>
	/// View model for the well picker; PropertyChanged lets WPF bindings track FilteredWells and
	/// Filter.
	/// </summary>
	internal class KingdomWellBrowser : INotifyPropertyChanged
	{
		/// <summary>
		/// Full candidate list from the last Start call; FilteredWells is always rebuilt from this.
		/// </summary>
		private List<Record> Wells { get; set; }
		private ObservableCollection<Record> _filteredWells;

		private string _filter;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The chosen record, or null; Start and DismissCommand reset it to null.
		/// </summary>
		internal Record Selected { get; set; }

		private void OnPropertyChanged(string what)
		{
			if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(what));
            }
		}

		/// <summary>
		/// Raised to tell the hosting view the user has either picked a well or dismissed the list.
		/// </summary>
		public event EventHandler SelectionMade;

		public void OnSelectionMade()
		{
			if (SelectionMade != null)
				SelectionMade(this, new EventArgs());
		}

		public Commands.DismissCommand DismissCommand { get; private set; }
		public Commands.SelectCommand SelectCommand { get; private set; }

		public KingdomWellBrowser()
		{
			Wells = new List<Record>();
			FilteredWells = new ObservableCollection<Record>();
			_filter = "";

			DismissCommand = new Commands.DismissCommand(this);
			SelectCommand = new Commands.SelectCommand(this);
		}

		/// <summary>
		/// Keeps only Kingdom boreholes not already matched, by comparing the UWI-bearing name
		/// against matched Kingdom names, ignoring case.
		/// </summary>
		private void Populate(
			IEnumerable<Borehole> boreholes,
			IEnumerable<KingdomWellMatch> matches
		)
		{
			Wells.Clear();

			// Add Kingdom items that don't match IP wells

			HashSet<string> kingdompool = new HashSet<string>(
				from kwm in matches
				where kwm.Matched
				select kwm.KingdomWellName,
				StringComparer.OrdinalIgnoreCase
			);

			// The lookup key includes the UWI, but a Record's display Name comes from
			// BuildWellName instead.
			foreach (Borehole borehole in boreholes)
			{
				string name =
					KingdomWellNaming.BuildWellNameWithUwi(borehole);

				if (kingdompool.Contains(name))
					continue;

				Record record = new Record(borehole);
				Wells.Add(record);
			}
		}

		/// <summary>
		/// Keeps only IP wells that are not already in use by a match, meaning any match that does
		/// not create a new IP well.
		/// </summary>
		private void Populate(
			IEnumerable<IWellSummaryInformation> ipwells,
			IEnumerable<KingdomWellMatch> matches
		)
		{
			Wells.Clear();

			// Add IP items that don't match Kingdom wells

			HashSet<string> ippool = new HashSet<string>(
				from kwm in matches
				where !kwm.CreateIpWell
				select kwm.IpWellName,
				StringComparer.OrdinalIgnoreCase
			);

			// IP names are put in the same format used by the matches, so the set lookup compares
			// like with like.
			foreach (IWellSummaryInformation ipwell in ipwells)
			{
				string name =
					KingdomWellMatch.FormatIpWellName(ipwell);

				if (ippool.Contains(name))
					continue;

				Record record = new Record(ipwell);
				Wells.Add(record);
			}
		}

		/// <summary>
		/// The Filter text is kept across calls, so the new list is filtered by whatever the user
		/// last typed.
		/// </summary>
		public void Start(IEnumerable<Borehole> boreholes, IEnumerable<KingdomWellMatch> matches)
		{
			Populate(boreholes, matches);
			ApplyFilter();
			Selected = null;
		}

		public void Start(
			IEnumerable<IWellSummaryInformation> ipwells,
			IEnumerable<KingdomWellMatch> matches
		)
		{
			Populate(ipwells, matches);
			ApplyFilter();
			Selected = null;
		}

		public ObservableCollection<Record> FilteredWells
		{
			get
			{
				return _filteredWells;
			}
			set
			{
				_filteredWells = value;
				OnPropertyChanged("FilteredWells");
			}
		}

		/// <summary>
		/// Each change refilters at once, so every keystroke in a bound text box narrows the list.
		/// </summary>
		public string Filter
		{
			get
			{
				return _filter;
			}
			set
			{
				_filter = value;
				ApplyFilter();
				OnPropertyChanged("Filter");
			}
		}

		/// <summary>
		/// A substring match that ignores case; an empty filter matches at index 0, so "" accepts
		/// every well, and "ab" accepts "Slab-1".
		/// </summary>
		private bool Accept(Record wellbore, string filter)
		{
			return wellbore.Name.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		/// <summary>
		/// The old collection is emptied, then a new one is assigned; the setter raises
		/// PropertyChanged so bound views switch to it.
		/// </summary>
		public void ApplyFilter()
		{
			FilteredWells.Clear();
			FilteredWells = new ObservableCollection<Record>(
				Wells.Where(w => Accept(w, _filter))
			);
		}

		internal class Commands
		{
			public class BaseCommand
			{
				protected KingdomWellBrowser Model { get; set; }

				protected BaseCommand(KingdomWellBrowser model)
				{
					Model = model;
				}
			}

			public class SelectCommand : BaseCommand, System.Windows.Input.ICommand
			{
				public SelectCommand(KingdomWellBrowser model)
					: base(model) { }

				/// <summary>
				/// Wired to the grid's SelectionChanged by the form; it takes the first newly
				/// selected item, or null when the change only removed items.
				/// </summary>
				public void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
				{
					Record select =
						e.AddedItems.Count > 0 ? e.AddedItems[0] as Record : null;
					Model.Selected = select;

					// Tells bound controls to re-query CanExecute, which depends on Selected.
					if (CanExecuteChanged != null)
						CanExecuteChanged(this, new EventArgs());
				}

				public bool CanExecute(object param)
				{
					return Model.Selected != null;
				}

				/// <summary>
				/// Only raises SelectionMade; the chosen well is already in Model.Selected.
				/// </summary>
				public void Execute(object param)
				{
					Model.OnSelectionMade();
				}

				public event EventHandler CanExecuteChanged;
			}

			public class DismissCommand : BaseCommand, System.Windows.Input.ICommand
			{
				public DismissCommand(KingdomWellBrowser model)
					: base(model)
				{
					if (CanExecuteChanged != null)
						CanExecuteChanged(this, new EventArgs());
				}

				public bool CanExecute(object param)
				{
					return true;
				}

				/// <summary>
				/// Clearing Selected first means listeners handling SelectionMade see null and can
				/// treat it as a cancel.
				/// </summary>
				public void Execute(object param)
				{
					Model.Selected = null;
					Model.OnSelectionMade();
				}

				public event EventHandler CanExecuteChanged;
			}
		}

		/// <summary>
		/// Wraps either a Kingdom Borehole or an IP well in one object; exactly one of Wellbore or
		/// IpWell is non-null, since the other cast returns null.
		/// </summary>
		internal class Record
		{
			private object _object;

			public Record(Borehole wellbore)
			{
				_object = wellbore;
				Name = KingdomWellNaming.BuildWellName(wellbore);
			}

			public Record(IWellSummaryInformation ipwell)
			{
				_object = ipwell;
				Name = ipwell.Name;
			}

			public string Name { get; private set; }

			public Borehole Wellbore
			{
				get { return _object as Borehole; }
				private set { _object = value; }
			}

			public IWellSummaryInformation IpWell
			{
				get { return _object as IWellSummaryInformation; }
				private set { _object = value; }
			}

			/// <summary>
			/// Takes the UWI from whichever kind of well is wrapped.
			/// </summary>
			public string UWI
			{
				get
				{
					if (Wellbore != null)
						return Wellbore.Uwi;
					if (IpWell != null)
						return IpWell.UWI;
					return null;
				}
			}
		}
	}
}
