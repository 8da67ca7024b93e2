/*
 * Lets the user choose which database wells belong to a formation-testing project, using two
 * owner-drawn list boxes: wells outside the project on the left and the project's wells on the
 * right. Setting FormationTestingProject fills the left list from the global well table and binds
 * the right list to the project's own well collection, so edits on the right change the project
 * directly. Buttons and drag-and-drop move wells between the lists and reorder or sort the project
 * wells. Application events for wells being opened, closing, deleted, created or saved keep both
 * lists in step; they are subscribed in the constructor and unsubscribed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Events;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Helpers;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.Helpers;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.FormationTesting.Setup
{
	public class WellSelectionSettingsEditor : UserControl
	{
		private FormationTestingProject _formationTestingProject;
		/// <summary>
		/// Built in PopulateFromSettings and bound to the left list; the buttons, drops and event
		/// handlers change it afterwards.
		/// </summary>
		private WellBindingList _wellsNotInProjectList;
		private IContainer components;

		private ListBox wellsNotInProject;
		private ListBox wellsInProject;
		private Button btnAddAll;
		private Button btnAdd;
		private Button btnRemove;
		private Button btnRemoveAll;
		private Button btnMoveUp;
		private Button btnMoveDown;
		private Button btnSort;
		private Button butFTLoader;
		private IPToolTip IPToolTip;

		public WellSelectionSettingsEditor()
		{
			InitializeComponent();
			IPToolTip.SetForm(this);

			// Subscribing here means the handlers can run before a project is set, yet they read
			// ProjectWells and _wellsNotInProjectList, both of which come from the project.
			SubscribeToEvents();
		}


		public FormationTestingProject FormationTestingProject
		{
			get { return _formationTestingProject; }
			set
			{ 
				_formationTestingProject = value;

				if (_formationTestingProject != null)
				{
					// Setting null keeps whatever the lists already show; only a non-null project
					// rebuilds them.
					PopulateFromSettings();
				}
			}
		}

		public WellBindingList ProjectWells
		{
			// Reading this requires FormationTestingProject to be set, since it dereferences the
			// project.
			get { return FormationTestingProject.Wells; }
		}


		internal void PopulateFromSettings()
		{
			// DataSource is cleared before Items.Clear because WinForms will not let Items be
			// changed while a list is bound.
			wellsInProject.DataSource = null;
			wellsInProject.Items.Clear();

			wellsNotInProject.DataSource = null;
			wellsNotInProject.Items.Clear();

			if (FormationTestingProject != null)
			{
				WellBindingList allWells = new WellBindingList();
				// Global well slots 1 to 1999 are scanned, so slot 0 is never offered; only wells
				// whose Dbase flag is set are candidates.
				for (int i = 1; i <= 1999; i++)
				{
					if ((Globals.Well[i] != null) && Globals.Well[i].Dbase)
					{
						allWells.Add(Globals.Well[i]);
					}
				}

				// The left list is built by WellBindingList.Difference from every candidate well
				// and the project's wells, then both lists are bound.
				_wellsNotInProjectList = WellBindingList.Difference(allWells, ProjectWells);
				wellsInProject.DataSource = ProjectWells;
				wellsNotInProject.DataSource = _wellsNotInProjectList;
			}

			// Binding a list selects its first item, so both selections are reset afterwards.
			wellsInProject.SelectedIndex = -1;
			wellsNotInProject.SelectedIndex = -1;
		}



		/// <summary>
		/// Add all wells to project.
		/// </summary>
		private void btnAddAll_Click(object sender, EventArgs e)
		{
			foreach (Wellbore well in wellsNotInProject.Items)
			{
				ProjectWells.Add(well);
			}

			// The loop only reads the bound Items and the list is emptied in one step afterwards,
			// so it is not changed while being enumerated.
			_wellsNotInProjectList.Clear();
		}

		/// <summary>
		/// Add selected well to project.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (wellsNotInProject.SelectedIndex >= 0)
			{
				// Selected items are copied to an array first because each move changes the bound
				// list, which would change SelectedItems during the loop.
				Object[] selectedWells = new object[wellsNotInProject.SelectedItems.Count];
				wellsNotInProject.SelectedItems.CopyTo(selectedWells, 0);
				foreach (Wellbore well in selectedWells)
				{
					MoveWellToProject(well);
				}
			}
		}

		/// <summary>
		/// Moves well from the WellsNotInProject list to the Project wells list.
		/// </summary>
		/// <param name="well"></param>
		private void MoveWellToProject(Wellbore well)
		{
			ProjectWells.Add(well);
			_wellsNotInProjectList.Remove(well);
		}

		/// <summary>
		/// Remove selected well from project.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (wellsInProject.SelectedIndex >= 0 && CheckRemoveWell())
			{
				object[] selectedWells = new object[wellsInProject.SelectedItems.Count];
				wellsInProject.SelectedItems.CopyTo(selectedWells, 0);
				foreach (Wellbore well in selectedWells)
				{
					RemoveWellFromProject(well);
				}
			}
		}

		/// <summary>
		/// Asks the user to confirm removing the selected well(s)
		/// </summary>
		/// <returns></returns>
		private bool CheckRemoveWell()
		{
			if (MessageBox.Show("All pick data for selected well(s) will also be removed. " +
				"Are you sure you wish to continue?", "Remove Well",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Remove wells from the project. The well is moved back into the "wells not in project"
		/// list if the well is opened, or is in the database and neither deleted nor undefined.
		/// </summary>
		/// <param name="well"></param>
		private void RemoveWellFromProject(Wellbore well)
		{
			// Because && binds tighter than ||, a loaded well always returns to the left list; an
			// unloaded one returns only if its IndexNumber is 0 or more and its status is neither
			// Deleted nor Undefined. For example, an unloaded well with IndexNumber -1 leaves the
			// project and appears in neither list.
			if (well.IsLoaded || well.IndexNumber > -1 && well.WellStatus != WellStatus.Deleted && well.WellStatus != WellStatus.Undefined)
			{
				_wellsNotInProjectList.Add(well);
			}
			ProjectWells.Remove(well);
		}

		/// <summary>
		/// Remove all wells from project
		/// </summary>
		private void btnRemoveAll_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("All pick data for well(s) will also be removed. " +
				"Are you sure you wish to continue?", "Remove Well",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// Unlike single removal, only loaded wells go back to the left list here.
				foreach (Wellbore well in wellsInProject.Items)
				{
					if (well.IsLoaded)
					{
						_wellsNotInProjectList.Add(well);
					}
				}

				// Wells are removed one at a time from the front until the bound collection is
				// empty.
				while (ProjectWells.Count > 0)
				{
					ProjectWells.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Move selected well up
		/// </summary>
		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			int index = wellsInProject.SelectedIndex;

			if (index > 0)
			{
				Wellbore well = (Wellbore)wellsInProject.SelectedItem;
				// The selected well trades places with its neighbour above; the selection is then
				// cleared and set to the same well object so it follows the well rather than the
				// old index.
				ProjectWells.Move(index - 1, index);
				wellsInProject.SelectedItems.Clear();
				wellsInProject.SelectedItem = well;
				wellsInProject.Focus();
			}
		}

		/// <summary>
		/// Move selected well down
		/// </summary>
		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			int index = wellsInProject.SelectedIndex;
			// The last well cannot move further down, so the index must be below Count - 1.
			if (index >= 0 && index < ProjectWells.Count - 1)
			{
				Wellbore well = (Wellbore)wellsInProject.SelectedItem;
				ProjectWells.Move(index + 1, index);
				wellsInProject.SelectedItems.Clear();
				wellsInProject.SelectedItem = well;
				wellsInProject.Focus();
			}
		}

		/// <summary>
		/// Sort the project wells list
		/// </summary>
		private void btnSort_Click(object sender, EventArgs e)
		{
			IBindingList lb = ProjectWells;
			PropertyDescriptorCollection propertyDescriptorCollection = System.ComponentModel.TypeDescriptor.GetProperties(typeof(Wellbore));
			PropertyDescriptor pd = propertyDescriptorCollection.Find("WellName", true);

			ListSortDirection sortDirection;
			// The sort toggles: the first click sorts by WellName ascending, a click while the
			// list reports an ascending sort on a property sorts descending, and any other state
			// goes back to ascending.
			if (lb.IsSorted && lb.SortDirection == ListSortDirection.Ascending && lb.SortProperty != null)
			{
				sortDirection = ListSortDirection.Descending;
			}
			else
			{
				sortDirection = ListSortDirection.Ascending;
			}

			lb.ApplySort(pd, sortDirection);
		}


		/// <summary>
		/// Draw list box
		/// </summary>
		private void wellsInProject_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (ProjectWells.Count > 0)
			{
				e.DrawBackground();
				Brush brush = Brushes.Black;

				IWell item = (IWell)wellsInProject.Items[e.Index];

				string text = item.Identity.IndexedExtendedPwi;
				// Wells with a negative IndexNumber, or a Deleted or Undefined status, are drawn
				// in dark gray as "(database number) well name" rather than with the indexed
				// identity text.
				if (item.IndexNumber < 0 || ((Wellbore)item).WellStatus == WellStatus.Deleted || ((Wellbore)item).WellStatus == WellStatus.Undefined)
				{
					brush = Brushes.DarkGray;
					text = string.Format("({0}) {1}", item.DatabaseNumber, item.Identity.WellName);
				}

				e.Graphics.DrawString(text, e.Font, brush, e.Bounds, StringFormat.GenericDefault);

				e.DrawFocusRectangle();
			}

		}

		/// <summary>
		/// Draw list box
		/// </summary>
		private void wellsNotInProject_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (wellsNotInProject.Items.Count > 0)
			{
				e.DrawBackground();
				Brush brush = Brushes.Black;

				e.Graphics.DrawString(((IWell)wellsNotInProject.Items[e.Index]).Identity.IndexedExtendedPwi, e.Font, brush, e.Bounds, StringFormat.GenericDefault);

				e.DrawFocusRectangle();
			}
		}

		private void butFTLoader_Click(object sender, EventArgs e)
		{
			// The loader is opened only when the focused well's Dbase flag is set; otherwise the
			// user gets a missing depth curve warning.
			if (Globals.Well[(int)Globals.FocusWn].Dbase)
			{
				ViewManager.ShowSingleInstance("FENVITEC.IP.TFTloaderForm, FENVITEC.IP.UI.VCLForms", this);
			}
			else
			{
				MessageBox.Show("Current well does not have a depth curve.", "Missing Depth Curve", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}

		/// <summary>
		/// new wells has been opened in and added to the project
		/// </summary>
		internal void Wells_Opened(ProjectUpdatedWellIDEventArgs args)
		{
			Wellbore well;
			bool found;
			foreach (int wnumber in args.WellsDatabaseNumbers)
			{
				well = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(wnumber);

				if (well != null)
				{
					found = false;
					// A match is by DatabaseNumber rather than by object, so another Wellbore
					// instance for the same database well counts as already in the project.
					for (int ii = 0; ii <= ProjectWells.Count - 1; ii++)
					{
						if (ProjectWells[ii].DatabaseNumber == well.DatabaseNumber)
							found = true;
					}

					if (found)
					{
						// A project well only needs repainting so its drawn state follows its new
						// status.
						wellsInProject.Refresh();
					}
					else
					{
						_wellsNotInProjectList.Add(well);
						wellsNotInProject.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// wells have been deleted
		/// </summary>
		internal void Wells_Deleted(ProjectUpdatedWellIndexEventArgs args)
		{
			// A non-empty index list means the project already dropped those wells, so only a
			// repaint is needed.
			if (args.WellsIndexes.Count > 0)
			{
				wellsInProject.Refresh();  // wells are already remove from project
			}
			else
			{
				// no wells removed from project so must have been deleted from database
				for (int ii = _wellsNotInProjectList.Count - 1; ii >= 0; ii--)
				{
					Wellbore well = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(_wellsNotInProjectList[ii].DatabaseNumber);
					if (well == null)
						_wellsNotInProjectList.RemoveAt(ii);
				}
				wellsNotInProject.Refresh();
			}
		}

		/// <summary>
		/// Well has be closed by user
		/// </summary>
		internal void Wells_Closing(ProjectUpdatedWellIDEventArgs args)
		{
			Wellbore well;
			bool found;
			foreach (int wnumber in args.WellsDatabaseNumbers)
			{
				well = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(wnumber);

				if (well != null)
				{
					found = false;
					for (int ii = 0; ii <= ProjectWells.Count - 1; ii++)
					{
						if (ProjectWells[ii].DatabaseNumber == well.DatabaseNumber)
							found = true;
					}

					// A closing project well stays in the project and is only repainted; a closing
					// well outside the project is taken out of the left list by DatabaseNumber.
					if (found)
					{
						wellsInProject.Refresh();
					}
					else
					{
						for (int ii = 0; ii <= _wellsNotInProjectList.Count - 1; ii++)
						{
							if (_wellsNotInProjectList[ii].DatabaseNumber == well.DatabaseNumber)
							{
								_wellsNotInProjectList.RemoveAt(ii);
								wellsNotInProject.Refresh();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Project event - Wells have been saved 
		/// </summary>
		internal void Wells_Saved(WellsEventArgs args)
		{
			// should refresh the well name in the lists
			wellsInProject.Refresh();
			wellsNotInProject.Refresh();
		}

		/// <summary>
		/// New well has been created
		/// </summary>
		/// <param name="args"></param>
		internal void Well_Created(WellEventArgs args)
		{
			// A newly created well always starts outside the project.
			_wellsNotInProjectList.Add(args.Well);
			wellsNotInProject.Refresh();
		}

		/// <summary>
		/// Subscribe to events
		/// </summary>

		internal void SubscribeToEvents()
		{
			IEventAggregator eventAggregator = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
			eventAggregator.GetEvent<ProjectWellOpenedEvent>().Subscribe(Wells_Opened);
			eventAggregator.GetEvent<ProjectWellDeletedEvent>().Subscribe(Wells_Deleted);
			eventAggregator.GetEvent<WellCreatedEvent>().Subscribe(Well_Created);
			eventAggregator.GetEvent<ProjectWellClosingEvent>().Subscribe(Wells_Closing);
			eventAggregator.GetEvent<WellsSavedEvent>().Subscribe(Wells_Saved);
		}

		/// <summary>
		/// Un-subscribe to events
		/// </summary>
		internal void UnsubscribeToEvents()
		{
			// Mirrors the five subscriptions made in SubscribeToEvents, with the same handlers.
			IEventAggregator eventAggregator = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
			eventAggregator.GetEvent<ProjectWellOpenedEvent>().Unsubscribe(Wells_Opened);
			eventAggregator.GetEvent<ProjectWellDeletedEvent>().Unsubscribe(Wells_Deleted);
			eventAggregator.GetEvent<WellCreatedEvent>().Unsubscribe(Well_Created);
			eventAggregator.GetEvent<ProjectWellClosingEvent>().Unsubscribe(Wells_Closing);
			eventAggregator.GetEvent<WellsSavedEvent>().Unsubscribe(Wells_Saved);
		}

		private void wellsNotInProject_MouseDown(object sender, MouseEventArgs e)
		{
			StartDragDrop(wellsNotInProject);
		}

		private void wellsInProject_MouseDown(object sender, MouseEventArgs e)
		{
			StartDragDrop(wellsInProject);
		}

		private void StartDragDrop(ListBox listBox)
		{
			// The item under the cursor, not the current selection, is what gets dragged, and only
			// as a Move.
			int index = listBox.IndexFromPoint(listBox.PointToClient(Control.MousePosition));

			if (index != ListBox.NoMatches)
			{
				DoDragDrop(listBox.Items[index], DragDropEffects.Move);
			}
		}

		private void wellsNotInProject_DragOver(object sender, DragEventArgs e)
		{
			CheckDropAllowed(wellsNotInProject, e, false);
		}

		private void wellsInProject_DragOver(object sender, DragEventArgs e)
		{
			CheckDropAllowed(wellsInProject, e, true);
		}

		private void CheckDropAllowed(ListBox listBox, DragEventArgs e, bool allowDragFromDBBrowser)
		{
			IWell well = GetDraggedWell(e, allowDragFromDBBrowser);
			if (well != null)
			{
				// A drop is accepted only when the dragged well is not already in the target list,
				// which stops a list from dropping onto itself.
				if (!listBox.Items.Contains(well))
					e.Effect = DragDropEffects.All;
				else
					e.Effect = DragDropEffects.None;
			}
		}

		private IWell GetDraggedWell(DragEventArgs e, bool allowDragFromDBBrowser)
		{
			// Wells dragged between these two lists arrive as Wellbore data with Move allowed;
			// anything else is considered only when database browser items are allowed.
			if ((e.AllowedEffect & DragDropEffects.Move) != 0 && e.Data.GetDataPresent(typeof(Wellbore)))
			{
				return e.Data.GetData(typeof(Wellbore)) as IWell;
			}

			if (allowDragFromDBBrowser && DragDropHelper.GetTypeFromDragEventArgs(e) == DragDropHelper.DragItemType.Database)
			{
				return GetDraggedWellFromDomainItems(e);
			}

			return null;
		}

		private IWell GetDraggedWellFromDomainItems(DragEventArgs e)
		{
			var items = DragDropHelper.GetItemsFromDragEventArgs(e);
			if (items != null && items.Count > 0)
			{
				// Only the first dragged database item is used, and only if it is an IWell.
				return items[0] as IWell;
			}
			return null;
		}

		private void wellsNotInProject_DragDrop(object sender, DragEventArgs e)
		{
			IWell well = GetDraggedWell(e, false);
			// Dropping on the left list removes the well from the project after the same
			// confirmation as the Remove button.
			if (well != null && CheckRemoveWell())
			{
				RemoveWellFromProject(well as Wellbore);
			}
		}

		private void wellsInProject_DragDrop(object sender, DragEventArgs e)
		{
			IWell well = GetDraggedWell(e, true);
			if (well != null)
			{
				// Dropping on the right list adds the well to the project and removes it from the
				// left list, with no confirmation.
				MoveWellToProject(well as Wellbore);
			}
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			// The owner-drawn lists keep a fixed ItemHeight, so it is scaled here with the
			// control, and only when all bounds are being scaled.
			if (specified == BoundsSpecified.All)
			{
				var scaleFactor = new ScaleFactor(factor);

				wellsNotInProject.ItemHeight = scaleFactor.GetScaleHeight(wellsNotInProject.ItemHeight);
				wellsInProject.ItemHeight = scaleFactor.GetScaleHeight(wellsInProject.ItemHeight);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Handlers are detached before the components are disposed, undoing the
				// subscriptions made in the constructor.
				UnsubscribeToEvents();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.wellsNotInProject = new System.Windows.Forms.ListBox();
			this.wellsInProject = new System.Windows.Forms.ListBox();
			this.btnAddAll = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnRemoveAll = new System.Windows.Forms.Button();
			this.btnSort = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.butFTLoader = new System.Windows.Forms.Button();
			this.IPToolTip = new FENVITEC.IP.UI.WinForms.Components.IPToolTip();
			this.SuspendLayout();
			// 
			// wellsNotInProject
			// 
			this.wellsNotInProject.AllowDrop = true;
			this.wellsNotInProject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.wellsNotInProject.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.wellsNotInProject.FormattingEnabled = true;
			this.wellsNotInProject.Location = new System.Drawing.Point(3, 3);
			this.wellsNotInProject.Name = "wellsNotInProject";
			this.wellsNotInProject.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.wellsNotInProject.Size = new System.Drawing.Size(308, 251);
			this.wellsNotInProject.TabIndex = 0;
			this.IPToolTip.SetToolTip(this.wellsNotInProject, "Wells currently not in the project");
			this.wellsNotInProject.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.wellsNotInProject_DrawItem);
			this.wellsNotInProject.DragDrop += new System.Windows.Forms.DragEventHandler(this.wellsNotInProject_DragDrop);
			this.wellsNotInProject.DragOver += new System.Windows.Forms.DragEventHandler(this.wellsNotInProject_DragOver);
			this.wellsNotInProject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wellsNotInProject_MouseDown);
			// 
			// wellsInProject
			// 
			this.wellsInProject.AllowDrop = true;
			this.wellsInProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.wellsInProject.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.wellsInProject.FormattingEnabled = true;
			this.wellsInProject.Location = new System.Drawing.Point(356, 4);
			this.wellsInProject.Name = "wellsInProject";
			this.wellsInProject.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.wellsInProject.Size = new System.Drawing.Size(310, 251);
			this.wellsInProject.TabIndex = 1;
			this.IPToolTip.SetToolTip(this.wellsInProject, "Wells currently in the project");
			this.wellsInProject.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.wellsInProject_DrawItem);
			this.wellsInProject.DragDrop += new System.Windows.Forms.DragEventHandler(this.wellsInProject_DragDrop);
			this.wellsInProject.DragOver += new System.Windows.Forms.DragEventHandler(this.wellsInProject_DragOver);
			this.wellsInProject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wellsInProject_MouseDown);
			// 
			// btnAddAll
			// 
			this.btnAddAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddAll.Location = new System.Drawing.Point(317, 41);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(33, 23);
			this.btnAddAll.TabIndex = 2;
			this.btnAddAll.Text = ">>";
			this.IPToolTip.SetToolTip(this.btnAddAll, "Add all wells to project");
			this.btnAddAll.UseVisualStyleBackColor = true;
			this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAdd.Location = new System.Drawing.Point(317, 70);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(33, 23);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = ">";
			this.IPToolTip.SetToolTip(this.btnAdd, "Add selected well to project");
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemove.Location = new System.Drawing.Point(317, 99);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(33, 23);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = "<";
			this.IPToolTip.SetToolTip(this.btnRemove, "Remove seleceted well from project");
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnRemoveAll
			// 
			this.btnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemoveAll.Location = new System.Drawing.Point(317, 128);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(33, 23);
			this.btnRemoveAll.TabIndex = 5;
			this.btnRemoveAll.Text = "<<";
			this.IPToolTip.SetToolTip(this.btnRemoveAll, "Remove all wells from project");
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			// 
			// btnSort
			// 
			this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSort.Location = new System.Drawing.Point(672, 54);
			this.btnSort.Name = "btnSort";
			this.btnSort.Size = new System.Drawing.Size(47, 22);
			this.btnSort.TabIndex = 8;
			this.btnSort.Text = "Sort";
			this.btnSort.UseVisualStyleBackColor = true;
			this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveDown.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.downarrow;
			this.btnMoveDown.Location = new System.Drawing.Point(672, 26);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(24, 22);
			this.btnMoveDown.TabIndex = 7;
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnMoveUp.Image = global::FENVITEC.IP.FormationTesting.Properties.Resources.uparrow;
			this.btnMoveUp.Location = new System.Drawing.Point(672, 4);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(24, 23);
			this.btnMoveUp.TabIndex = 6;
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// butFTLoader
			// 
			this.butFTLoader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butFTLoader.Location = new System.Drawing.Point(544, 261);
			this.butFTLoader.Name = "butFTLoader";
			this.butFTLoader.Size = new System.Drawing.Size(122, 23);
			this.butFTLoader.TabIndex = 9;
			this.butFTLoader.Text = "Test Data Loader...";
			this.IPToolTip.SetToolTip(this.butFTLoader, "Launch the formation testing loader");
			this.butFTLoader.UseVisualStyleBackColor = true;
			this.butFTLoader.Click += new System.EventHandler(this.butFTLoader_Click);
			// 
			// WellSelectionSettingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.butFTLoader);
			this.Controls.Add(this.btnSort);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnRemoveAll);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnAddAll);
			this.Controls.Add(this.wellsInProject);
			this.Controls.Add(this.wellsNotInProject);
			this.Name = "WellSelectionSettingsEditor";
			this.Size = new System.Drawing.Size(722, 291);
			this.ResumeLayout(false);

		}
	}
}
