/*
 * A Windows Forms control that shows a formation-testing project as a checkable tree with eight
 * fixed title nodes, each of which loads its own children. Assigning FormationTestingProject
 * rebuilds the tree and replaces the FileSystemWatcher on the project's base folder. File-name
 * events from that watcher are marshalled to the UI thread and reload the last three title nodes.
 * Event-aggregator events, subscribed in the constructor and unsubscribed in Dispose, insert,
 * remove, enable or update well and filter nodes in place. Check and double-click events are
 * passed on to the node's own handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup.Tree;

public class ProjectTree : UserControl
{
	/// <summary>
	/// Parameterless signature so RefreshFileNodes can be passed to Control.Invoke from watcher
	/// threads.
	/// </summary>
	private delegate void UpdaterDelegate();

	/// <summary>
	/// These constants are indices into nodeImageList and follow the key order set in
	/// InitializeComponent, from Folder.png at 0 to ColumnIcon.ico at 8.
	/// </summary>
	public const int FOLDER_IMAGE = 0;

	public const int FOLDER_OPEN_IMAGE = 1;

	public const int WELL_OPEN_IMAGE = 2;

	public const int WELL_CLOSED_IMAGE = 3;

	public const int XPLOT_IMAGE = 4;

	public const int CURVE_IMAGE = 5;

	public const int FILTER_IMAGE = 6;

	public const int MODEL_IMAGE = 7;

	public const int MISC_IMAGE = 8;

	private FormationTestingProject _project;

	private FileSystemWatcher _fileWatcher;

	private IContainer components;

	private TreeView treeView1;

	private ImageList nodeImageList;

	public FormationTestingProject FormationTestingProject
	{
		get
		{
			return this._project;
		}
		// Every assignment rebuilds the tree, including re-assigning the same project; null leaves
		// empty title nodes and no watcher.
		set
		{
			this._project = value;
			this.Initialize();
		}
	}

	public ProjectTree()
	{
		this.InitializeComponent();
		this.SubscribeToEvents();
	}

	private void Initialize()
	{
		// Clearing first keeps repeated assignments from stacking duplicate title nodes.
		this.treeView1.Nodes.Clear();
		this.treeView1.Nodes.Add(new TitleNode("Wells", CustomNodeType.Well, this._project));
		this.treeView1.Nodes.Add(new TitleNode("Filters", CustomNodeType.Filter, this._project));
		this.treeView1.Nodes.Add(new TitleNode("Output Curve Columns", CustomNodeType.CurveType, this._project, drawMoveHandle: true));
		this.treeView1.Nodes.Add(new TitleNode("Model Columns", CustomNodeType.Model, this._project, drawMoveHandle: true));
		this.treeView1.Nodes.Add(new TitleNode("Misc Columns", CustomNodeType.Misc, this._project, drawMoveHandle: true));
		this.treeView1.Nodes.Add(new TitleNode("Cross Plot Formats", CustomNodeType.Crossplot, this._project));
		this.treeView1.Nodes.Add(new TitleNode("Cross Plot Images", CustomNodeType.File, this._project));
		this.treeView1.Nodes.Add(new TitleNode("All Files", CustomNodeType.AllFiles, this._project));
		// With no project the title nodes are added but never loaded.
		if (this._project != null)
		{
			foreach (TitleNode node in this.treeView1.Nodes)
			{
				node.Load();
			}
		}
		// The previous watcher is stopped before disposal so it raises no more refreshes against
		// the rebuilt tree.
		if (this._fileWatcher != null)
		{
			this._fileWatcher.EnableRaisingEvents = false;
			this._fileWatcher.Dispose();
			this._fileWatcher = null;
		}
		if (this._project != null)
		{
			// The project must be non-null here and BaseFolderPath must be an existing directory,
			// or the FileSystemWatcher constructor throws. Each project assignment creates a new
			// watcher. Any watcher from an earlier assignment has been stopped and disposed above.
			this._fileWatcher = new FileSystemWatcher(this._project.BaseFolderPath);
			// Only file-name changes are reported: files being created, deleted or renamed, not
			// content writes.
			this._fileWatcher.NotifyFilter = NotifyFilters.FileName;
			this._fileWatcher.Changed += new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Created += new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Deleted += new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Renamed += new RenamedEventHandler(OnRenamed);
			this._fileWatcher.EnableRaisingEvents = true;
		}
	}

	/// <summary>
	/// Depends on the order in Initialize: with eight title nodes num is 7, so indices 7, 6 and 5
	/// (All Files, Cross Plot Images, Cross Plot Formats) are cleared and reloaded. Clearing before
	/// Load stops children from being added twice.
	/// </summary>
	private void RefreshFileNodes()
	{
		int num = this.treeView1.Nodes.Count - 1;
		this.treeView1.Nodes[num].Nodes.Clear();
		(this.treeView1.Nodes[num] as TitleNode).Load();
		this.treeView1.Nodes[num - 1].Nodes.Clear();
		(this.treeView1.Nodes[num - 1] as TitleNode).Load();
		this.treeView1.Nodes[num - 2].Nodes.Clear();
		(this.treeView1.Nodes[num - 2] as TitleNode).Load();
	}

	/// <summary>
	/// Matches top-level nodes by type and text first, then searches depth-first below them,
	/// returning the first hit. The foreach cast requires every node to be a CustomNode.
	/// </summary>
	private TreeNode SearchTree(TreeNodeCollection nodes, string name, CustomNodeType nodeType)
	{
		foreach (CustomNode node in nodes)
		{
			if (node.NodeType == nodeType && node.Text == name)
			{
				return node;
			}
		}
		foreach (CustomNode node2 in nodes)
		{
			TreeNode treeNode = this.SearchChildNodes(node2, name, nodeType);
			if (treeNode != null)
			{
				return treeNode;
			}
		}
		return null;
	}

	/// <summary>
	/// Recursive depth-first search; each child is tested before its own subtree.
	/// </summary>
	private TreeNode SearchChildNodes(TreeNode node, string name, CustomNodeType nodeType)
	{
		foreach (CustomNode node2 in node.Nodes)
		{
			if (node2.NodeType == nodeType && node2.Text == name)
			{
				return node2;
			}
			if (node2.Nodes.Count > 0)
			{
				TreeNode treeNode = this.SearchChildNodes(node2, name, nodeType);
				if (treeNode != null)
				{
					return treeNode;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Watcher events arrive on a worker thread, so Invoke runs the refresh on the UI thread and
	/// blocks until it finishes. Paths ending in ".tmp" in any case, such as "a.TMP", are ignored.
	/// </summary>
	private void OnChanged(object source, FileSystemEventArgs e)
	{
		try
		{
			if (!e.FullPath.EndsWith(".tmp", StringComparison.InvariantCultureIgnoreCase))
			{
				base.Invoke(new UpdaterDelegate(RefreshFileNodes));
			}
		}
		catch (Exception ex)
		{
			// Exceptions are shown to the user instead of escaping on the watcher thread.
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// Unlike OnChanged, renames are not filtered by extension.
	/// </summary>
	private void OnRenamed(object source, RenamedEventArgs e)
	{
		try
		{
			base.Invoke(new UpdaterDelegate(RefreshFileNodes));
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	/// <summary>
	/// The Wells title is found by its text and the Title node type. Setting Checked after the
	/// insert raises AfterCheck, so the new node's OnCheck runs.
	/// </summary>
	internal void Well_Added(FTWellPositionEventArgs args)
	{
		TitleNode obj = (TitleNode)this.SearchTree(this.treeView1.Nodes, "Wells", CustomNodeType.Title);
		if (obj != null)
		{
			WellNode node = new WellNode(args.Well, this._project.FilterSettings.WellClause);
			obj.Nodes.Insert(args.NewPosition, node);
			node.Checked = true;
			this.treeView1.Refresh();
		}
	}

	/// <summary>
	/// Removal is by position; the count guard skips positions past the end. Unchecking first fires
	/// OnCheck while the node is still in the tree.
	/// </summary>
	internal void Well_Removed(FTWellPositionEventArgs args)
	{
		TitleNode obj = (TitleNode)this.SearchTree(this.treeView1.Nodes, "Wells", CustomNodeType.Title);
		if (obj != null && obj.Nodes.Count > args.OldPosition)
		{
			WellNode obj2 = (WellNode)obj.Nodes[args.OldPosition];
			if (obj2 != null)
			{
				obj2.Checked = false;
				obj2.Remove();
				this.treeView1.Refresh();
			}
		}
	}

	/// <summary>
	/// Each listed database number is matched against every well node, and matches are greyed out
	/// without being removed. The cast assumes all children of Wells are WellNodes.
	/// </summary>
	internal void Wells_Closing(ProjectUpdatedWellIDEventArgs args)
	{
		foreach (int wellsDatabaseNumber in args.WellsDatabaseNumbers)
		{
			TitleNode titleNode = (TitleNode)this.SearchTree(this.treeView1.Nodes, "Wells", CustomNodeType.Title);
			if (titleNode == null || titleNode.Nodes.Count <= 0)
			{
				continue;
			}
			foreach (TreeNode node in titleNode.Nodes)
			{
				WellNode obj = (WellNode)node;
				if (obj.WellNumber == wellsDatabaseNumber)
				{
					obj.Enabled = false;
					this.treeView1.Refresh();
				}
			}
		}
	}

	/// <summary>
	/// Reopened wells get a fresh Wellbore looked up by database number. The old Well object is
	/// kept if the lookup returns null.
	/// </summary>
	internal void Wells_Opened(ProjectUpdatedWellIDEventArgs args)
	{
		foreach (int wellsDatabaseNumber in args.WellsDatabaseNumbers)
		{
			TitleNode titleNode = (TitleNode)this.SearchTree(this.treeView1.Nodes, "Wells", CustomNodeType.Title);
			if (titleNode == null || titleNode.Nodes.Count <= 0)
			{
				continue;
			}
			for (int i = 0; i < titleNode.Nodes.Count; i++)
			{
				WellNode obj = (WellNode)titleNode.Nodes[i];
				if (obj.WellNumber == wellsDatabaseNumber)
				{
					Wellbore wellByDBNum = (Wellbore)CurvesGlobalMethods.GetWellByDBNum(wellsDatabaseNumber);
					if (wellByDBNum != null)
					{
						obj.Well = wellByDBNum;
					}
					obj.Enabled = true;
					this.treeView1.Refresh();
				}
			}
		}
	}

	/// <summary>
	/// New filters are appended after the existing filter nodes.
	/// </summary>
	internal void Filter_Added(FTFilterEventArgs args)
	{
		TitleNode obj = (TitleNode)this.SearchTree(this.treeView1.Nodes, "Filters", CustomNodeType.Title);
		if (obj != null)
		{
			obj.Nodes.Add(new FilterNode(args.Filter));
			this.treeView1.Refresh();
		}
	}

	/// <summary>
	/// The node is found anywhere in the tree by the filter's Name among Filter-type nodes.
	/// </summary>
	internal void Filter_Removed(FTFilterEventArgs args)
	{
		if (args.Filter != null)
		{
			FilterNode obj = (FilterNode)this.SearchTree(this.treeView1.Nodes, args.Filter.Name, CustomNodeType.Filter);
			if (obj != null)
			{
				obj.Remove();
				this.treeView1.Refresh();
			}
		}
	}

	/// <summary>
	/// The search uses OldName because the node text still holds the name from before the update.
	/// </summary>
	internal void Filter_Updated(FTFilterUpdatedEventArgs args)
	{
		if (args.Filter != null)
		{
			FilterNode obj = (FilterNode)this.SearchTree(this.treeView1.Nodes, args.OldName, CustomNodeType.Filter);
			if (obj != null)
			{
				obj.Filter = args.Filter;
				this.treeView1.Refresh();
			}
		}
	}

	/// <summary>
	/// Only CustomNode instances react; any other node type is ignored.
	/// </summary>
	private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
	{
		if (e.Node is CustomNode)
		{
			(e.Node as CustomNode).OnCheck();
		}
	}

	private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Node is CustomNode)
		{
			(e.Node as CustomNode).OnDoubleClick();
		}
	}

	/// <summary>
	/// Called from the constructor, so events arrive even before a project is assigned; each
	/// subscription is matched in UnsubscribeToEvents.
	/// </summary>
	internal void SubscribeToEvents()
	{
		IEventAggregator eventAggregator = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
		eventAggregator.GetEvent<FTWellAddedEvent>().Subscribe(Well_Added);
		eventAggregator.GetEvent<FTWellRemovedEvent>().Subscribe(Well_Removed);
		eventAggregator.GetEvent<FTFilterAddedEvent>().Subscribe(Filter_Added);
		eventAggregator.GetEvent<FTFilterUpdatedEvent>().Subscribe(Filter_Updated);
		eventAggregator.GetEvent<FTFilterRemovedEvent>().Subscribe(Filter_Removed);
		eventAggregator.GetEvent<ProjectWellClosingEvent>().Subscribe(Wells_Closing);
		eventAggregator.GetEvent<ProjectWellOpenedEvent>().Subscribe(Wells_Opened);
	}

	/// <summary>
	/// Also stops the current watcher and detaches its handlers, so no refresh is invoked after
	/// disposal.
	/// </summary>
	internal void UnsubscribeToEvents()
	{
		IEventAggregator eventAggregator = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
		eventAggregator.GetEvent<FTWellAddedEvent>().Unsubscribe(Well_Added);
		eventAggregator.GetEvent<FTWellRemovedEvent>().Unsubscribe(Well_Removed);
		eventAggregator.GetEvent<FTFilterAddedEvent>().Unsubscribe(Filter_Added);
		eventAggregator.GetEvent<FTFilterUpdatedEvent>().Unsubscribe(Filter_Updated);
		eventAggregator.GetEvent<FTFilterRemovedEvent>().Unsubscribe(Filter_Removed);
		eventAggregator.GetEvent<ProjectWellClosingEvent>().Unsubscribe(Wells_Closing);
		eventAggregator.GetEvent<ProjectWellOpenedEvent>().Unsubscribe(Wells_Opened);
		if (this._fileWatcher != null)
		{
			this._fileWatcher.EnableRaisingEvents = false;
			this._fileWatcher.Changed -= new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Created -= new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Deleted -= new FileSystemEventHandler(OnChanged);
			this._fileWatcher.Renamed -= new RenamedEventHandler(OnRenamed);
		}
	}

	/// <summary>
	/// Unsubscribing here stops the aggregator from calling into a disposed control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.UnsubscribeToEvents();
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the image keys are registered in the same order as the image-index
	/// constants at the top of the class.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectTree));
		this.treeView1 = new System.Windows.Forms.TreeView();
		this.nodeImageList = new System.Windows.Forms.ImageList(this.components);
		base.SuspendLayout();
		this.treeView1.CheckBoxes = true;
		this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeView1.ImageIndex = 0;
		this.treeView1.ImageList = this.nodeImageList;
		this.treeView1.Location = new System.Drawing.Point(0, 0);
		this.treeView1.Name = "treeView1";
		this.treeView1.SelectedImageIndex = 0;
		this.treeView1.Size = new System.Drawing.Size(193, 420);
		this.treeView1.TabIndex = 0;
		this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(treeView1_NodeMouseDoubleClick);
		this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(treeView1_AfterCheck);
		this.nodeImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("nodeImageList.ImageStream");
		this.nodeImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.nodeImageList.Images.SetKeyName(0, "Folder.png");
		this.nodeImageList.Images.SetKeyName(1, "FolderOpen.png");
		this.nodeImageList.Images.SetKeyName(2, "Well.png");
		this.nodeImageList.Images.SetKeyName(3, "WellClosed.png");
		this.nodeImageList.Images.SetKeyName(4, "Xplot.png");
		this.nodeImageList.Images.SetKeyName(5, "Curve.png");
		this.nodeImageList.Images.SetKeyName(6, "Filter Icon.ico");
		this.nodeImageList.Images.SetKeyName(7, "SettingsIcon.ico");
		this.nodeImageList.Images.SetKeyName(8, "ColumnIcon.ico");
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.treeView1);
		base.Name = "ProjectTree";
		base.Size = new System.Drawing.Size(193, 420);
		base.ResumeLayout(false);
	}
}
