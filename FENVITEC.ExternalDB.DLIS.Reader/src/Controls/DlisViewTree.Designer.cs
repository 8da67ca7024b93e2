namespace FENVITEC.ExternalDB.DLIS.Reader.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FENVITEC.IP.Services;
    using System.IO;

    public class DlisViewTree : TreeView
    {
        #region -- Member variables --
        
        private TreeViewOptions viewMode;
        private System.ComponentModel.IContainer components;
        private List<LogicalFile> logicalFiles = new List<LogicalFile>();
        private List<TreeNode> completedNodes = new List<TreeNode>();
        private List<Channel> allChannels = new List<Channel>();
        private List<Frame> allFrames = new List<Frame>();

        #endregion -- Member variables --

        #region -- Constructors --
        
        public DlisViewTree()
            : base()
        {
            this.InitializeComponent();
            this.init();
        }

        public DlisViewTree(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
            this.InitializeComponent();
            this.init();
        }

        #endregion -- Constructors --

        #region -- Private methods --

        private void init()
        {
        }

        private void clear()
        {
            this.Nodes.Clear();
            this.logicalFiles.Clear();
            this.completedNodes.Clear();
            this.allChannels.Clear();
            this.allFrames.Clear();
        }

        private TreeNode findNode(TreeNodeCollection nodes, object tag)
        {
            TreeNode node = null;
            foreach (TreeNode node1 in nodes)
            {
                if (node == null && node1.Tag == tag)
                {
                    node = node1;
                }
                else if (node == null && node1.Nodes.Count > 0)
                {
                    node = this.findNode(node1.Nodes, tag);
                }
            }
            return node;
        }

        #endregion -- Private methods --

        #region -- Public methods --

        public TreeNode AddStorageUnitLabel(StorageUnitLabel storageUnitLabel, string fileName)
        {
            TreeNode node = null;
            if (this.viewMode == TreeViewOptions.AllInformation)
            {
                foreach (TreeNode node1 in this.Nodes)
                {
                    if ((node1.Tag is StorageUnitLabel && node1.Tag == storageUnitLabel) || (node1.Tag is StorageUnit && (node1.Tag as StorageUnit).StorageUnitLabel == storageUnitLabel))
                    {
                        node = node1;
                        break;
                    }
                }
                if (node == null)
                {
                    this.BeginUpdate();
                    try
                    {
                        node = this.Nodes.Add(Path.GetFileName(fileName));
                        node.Tag = storageUnitLabel;
                    }
                    finally
                    {
                        this.EndUpdate();
                    }
                }
            }
            else if (this.viewMode == TreeViewOptions.JustFramesAndChannels)
            {
                TreeNode foldersNode = null;
                this.BeginUpdate();
                try
                {
                    foreach (TreeNode node2 in this.Nodes)
                    {
                        if (node2.Tag == this.allFrames)
                        {
                            foldersNode = node2;
                            break;
                        }
                    }
                    if(foldersNode == null)
                    {
                        foldersNode = this.Nodes.Add("Frames");
                        foldersNode.Tag = this.allFrames;
                    }
                    foldersNode = null;
                    foreach (TreeNode node3 in this.Nodes)
                    {
                        if (node3.Tag == this.allChannels)
                        {
                            foldersNode = node3;
                            break;
                        }
                    }
                    if (foldersNode == null)
                    {
                        foldersNode = this.Nodes.Add("Channels");
                        foldersNode.Tag = this.allChannels;
                    }
                }
                finally
                {
                    this.EndUpdate();
                }
            }
            return node;
        }

        private void populateSubNodes(TreeNode rootNode, LogicalFile file)
        {
            TreeNode logicalFileNode = null;
            TreeNode folderNode = null;
            if (rootNode != null)
            {
                logicalFileNode = rootNode.Nodes.Add("Logical File");
            }
            else
            {
                logicalFileNode = this.Nodes.Add("Logical File");
            }
            logicalFileNode.Tag = file;
            folderNode = logicalFileNode.Nodes.Add("Origins");
            folderNode.Tag = file.Origins;
            foreach (Origin origin in file.Origins)
            {
                TreeNode node = folderNode.Nodes.Add(string.Format("{0}", origin));
                node.Tag = origin;
            }
            if (file.Equipment.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Equipment");
                folderNode.Tag = file.Equipment;
                foreach (Equipment equipment in file.Equipment)
                {
                    TreeNode node = folderNode.Nodes.Add(string.Format("{0}", equipment));
                    node.Tag = equipment;
                }
            }
            if (file.Calibrations.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Calibration Objects");
                folderNode.Tag = file.Calibrations;
                foreach (Calibration cal in file.Calibrations)
                {
                    TreeNode calNode = folderNode.Nodes.Add(string.Format("{0}", cal));
                    calNode.Tag = cal;
                    if(cal.CalibratedChannels.Count > 0)
                    {
                        TreeNode subNode = calNode.Nodes.Add("Calibrated Channels");
                        subNode.Tag = cal.CalibratedChannels;
                        foreach(Channel channel in cal.CalibratedChannels)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", channel));
                            node.Tag = channel;
                        }
                    }
                    if (cal.UncalibratedChannels.Count > 0)
                    {
                        TreeNode subNode = calNode.Nodes.Add("Uncalibrated Channels");
                        subNode.Tag = cal.UncalibratedChannels;
                        foreach (Channel channel in cal.UncalibratedChannels)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", channel));
                            node.Tag = channel;
                        }
                    }
                    if (cal.Coefficients.Count > 0)
                    {
                        TreeNode subNode = calNode.Nodes.Add("Coefficients");
                        subNode.Tag = cal.Coefficients;
                        foreach (CalibrationCoefficient coef in cal.Coefficients)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", coef));
                            node.Tag = coef;
                        }
                    }
                    if (cal.Measurements.Count > 0)
                    {
                        TreeNode subNode = calNode.Nodes.Add("Measurements");
                        subNode.Tag = cal.Measurements;
                        foreach (CalibrationMeasurement meas in cal.Measurements)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", meas));
                            node.Tag = meas;
                        }
                    }
                    if (cal.Parameters.Count > 0)
                    {
                        TreeNode subNode = calNode.Nodes.Add("Parameters");
                        subNode.Tag = cal.Parameters;
                        foreach (Parameter param in cal.Parameters)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", param));
                            node.Tag = param;
                        }
                    }
                }
            }
            if (file.SpecificationObjects.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Specifications");
                folderNode.Tag = file.SpecificationObjects;
                foreach (SpecificationObject spec in file.SpecificationObjects)
                {
                    TreeNode specNode = folderNode.Nodes.Add(string.Format("{0}", spec));
                    specNode.Tag = spec;
                    if (spec.Eflrs.Count > 0)
                    {
                        TreeNode subNode = specNode.Nodes.Add("EFLR's");
                        subNode.Tag = spec.Eflrs;
                        foreach (EFLR eflr in spec.Eflrs)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", eflr));
                            node.Tag = eflr;
                        }
                    }
                    if (spec.Iflrs.Count > 0)
                    {
                        TreeNode subNode = specNode.Nodes.Add("IFLR's");
                        subNode.Tag = spec.Iflrs;
                        foreach (IFLR iflr in spec.Iflrs)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", iflr));
                            node.Tag = iflr;
                        }
                    }
                }
            }
            if (file.Tools.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Tools");
                folderNode.Tag = file.Tools;
                foreach (Tool tool in file.Tools)
                {
                    TreeNode toolNode = folderNode.Nodes.Add(string.Format("{0}", tool));
                    toolNode.Tag = tool;
                    if (tool.Channels.Count > 0)
                    {
                        TreeNode subNode = toolNode.Nodes.Add("Channels");
                        subNode.Tag = tool.Channels;
                        foreach (Channel channel in tool.Channels)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", channel));
                            node.Tag = channel;
                        }
                    }
                    if (tool.Parts.Count > 0)
                    {
                        TreeNode subNode = toolNode.Nodes.Add("Parts");
                        subNode.Tag = tool.Parts;
                        foreach (Equipment eqip in tool.Parts)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", eqip));
                            node.Tag = eqip;
                        }
                    }
                    if (tool.Parameters.Count > 0)
                    {
                        TreeNode subNode = toolNode.Nodes.Add("Parameters");
                        subNode.Tag = tool.Parameters;
                        foreach (Parameter param in tool.Parameters)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", param));
                            node.Tag = param;
                        }
                    }
                }
            }
            if (file.Axis.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Axis");
                folderNode.Tag = file.Axis;
                foreach (Axis axis in file.Axis)
                {
                    TreeNode node = folderNode.Nodes.Add(string.Format("{0}", axis));
                    node.Tag = axis;
                }
            }
            folderNode = logicalFileNode.Nodes.Add("Frames");
            folderNode.Tag = file.Frames;
            foreach (Frame frame in file.Frames)
            {
                TreeNode frameNode = folderNode.Nodes.Add(string.Format("{0}", frame));
                frameNode.Tag = frame;
                foreach (Channel channel in frame.Channels)
                {
                    TreeNode node = frameNode.Nodes.Add(string.Format("{0}", channel));
                    node.Tag = channel;
                }
            }
            if (file.Parameters.Count > 0)
            {
                folderNode = logicalFileNode.Nodes.Add("Parameters");
                folderNode.Tag = file.Parameters;
                foreach (Parameter param in file.Parameters)
                {
                    TreeNode paramNode = folderNode.Nodes.Add(string.Format("{0}", param));
                    paramNode.Tag = param;
                    if (param.Axis.Count > 0)
                    {
                        TreeNode subNode = paramNode.Nodes.Add("Axis");
                        subNode.Tag = param.Axis;
                        foreach (Axis axis in param.Axis)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", axis));
                            node.Tag = axis;
                        }
                    }
                    if (param.Zone.Count > 0)
                    {
                        TreeNode subNode = paramNode.Nodes.Add("Zones");
                        subNode.Tag = param.Zone;
                        foreach (Zone zone in param.Zone)
                        {
                            TreeNode node = subNode.Nodes.Add(string.Format("{0}", zone));
                            node.Tag = zone;
                        }
                    }
                }
            }
        }

        public void AddLogicalFile(StorageUnitLabel storageUnitLabel, LogicalFile file)
        {
            this.logicalFiles.Add(file);
            if (this.viewMode == TreeViewOptions.WellsOnly)
            {
                TreeNode node = this.Nodes.Add(string.Format("{0} ({1})", file.Origins[0].WellName.Trim(), file.Origins[0].FieldName.Trim()));
                node.Tag = file;
                return;
            }
            if (this.viewMode == TreeViewOptions.AllInformation)
            {
                this.BeginUpdate();
                try
                {
                    if (file != null)
                    {
                        TreeNode rootNode = null;
                        foreach(TreeNode node in this.Nodes)
                        {
                            if ((node.Tag is StorageUnitLabel && node.Tag == storageUnitLabel) || (node.Tag is StorageUnit && (node.Tag as StorageUnit).StorageUnitLabel == storageUnitLabel))
                            {
                                rootNode = node;
                                break;
                            }
                        }
                        if (rootNode != null)
                        {
                            this.populateSubNodes(rootNode, file);
                        }
                    }
                }
                finally
                {
                    this.EndUpdate();
                }
            }
            else if (this.viewMode == TreeViewOptions.SingleFile)
            {
                this.populateSubNodes(null, file);
            }
            else if (this.viewMode == TreeViewOptions.JustFramesAndChannels)
            {
                TreeNode framesNode = null;
                TreeNode channelsNode = null;
                foreach (TreeNode node in this.Nodes)
                {
                    if (node.Tag is List<Frame>)
                    {
                        framesNode = node;
                    }
                    else if (node.Tag is List<Channel>)
                    {
                        channelsNode = node;
                    }
                }
                if (framesNode != null && channelsNode != null)
                {
                    foreach (Frame frame in file.Frames)
                    {
                        TreeNode frameNode = null;
                        if (!this.allFrames.Contains(frame))
                        {
                            this.allFrames.Add(frame);
                            frameNode = framesNode.Nodes.Add(frame.Name);
                            frameNode.Tag = frame;
                        }
                        foreach (Channel channel in frame.Channels)
                        {
                            if (frameNode != null)
                            {
                                TreeNode node = frameNode.Nodes.Add(channel.Name);
                                node.Tag = channel;
                            }
                            if (!this.allChannels.Contains(channel))
                            {
                                this.allChannels.Add(channel);
                                TreeNode node = channelsNode.Nodes.Add(channel.Name);
                                node.Tag = channel;
                            }
                        }
                    }
                }
            }
        }

        public void AddStorageUnit(StorageUnit storageUnit)
        {
            if (storageUnit == null)
            {
                this.clear();
                return;
            }
            TreeNode node = this.AddStorageUnitLabel(storageUnit.StorageUnitLabel, storageUnit.DlisFile.FileName);
            if (node != null)
            {
                this.completedNodes.Add(node);
                node.Tag = storageUnit;
            }
            foreach (LogicalFile file in storageUnit.LogicalFiles)
            {
                if (!this.logicalFiles.Contains(file))
                {
                    this.AddLogicalFile(storageUnit.StorageUnitLabel, file);
                }
            }
        }

        public void Clear()
        {
            this.clear();
        }

        public void SelectNode(BaseIPObject value)
        {
            if (value != null)
            {
                TreeNode matchNode = null;
                if (value is Channel)
                {
                    foreach (TreeNode storageUnit in this.Nodes)
                    {
                        foreach (TreeNode logicalFile in storageUnit.Nodes)
                        {
                            if (logicalFile.Tag == value.LogicalFile)
                            {
                                foreach (TreeNode subNode in logicalFile.Nodes)
                                {
                                    if (subNode.Tag != null && subNode.Tag is IList<Frame>)
                                    {
                                        matchNode = this.findNode(subNode.Nodes, value);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else if (value is Tool)
                {
                    foreach (TreeNode storageUnit in this.Nodes)
                    {
                        foreach (TreeNode logicalFile in storageUnit.Nodes)
                        {
                            if (logicalFile.Tag == value.LogicalFile)
                            {
                                foreach (TreeNode subNode in logicalFile.Nodes)
                                {
                                    if (subNode.Tag != null && subNode.Tag is IList<Tool>)
                                    {
                                        matchNode = this.findNode(subNode.Nodes, value);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else if (value is Parameter)
                {
                    foreach (TreeNode storageUnit in this.Nodes)
                    {
                        foreach (TreeNode logicalFile in storageUnit.Nodes)
                        {
                            if (logicalFile.Tag == value.LogicalFile)
                            {
                                foreach (TreeNode subNode in logicalFile.Nodes)
                                {
                                    if (subNode.Tag != null && subNode.Tag is IList<Parameter>)
                                    {
                                        matchNode = this.findNode(subNode.Nodes, value);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else if (value is Equipment)
                {
                    foreach (TreeNode storageUnit in this.Nodes)
                    {
                        foreach (TreeNode logicalFile in storageUnit.Nodes)
                        {
                            if (logicalFile.Tag == value.LogicalFile)
                            {
                                foreach (TreeNode subNode in logicalFile.Nodes)
                                {
                                    if (subNode.Tag != null && subNode.Tag is IList<Equipment>)
                                    {
                                        matchNode = this.findNode(subNode.Nodes, value);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    matchNode = this.findNode(this.Nodes, value);
                }
                if (matchNode != null)
                {
                    if (matchNode.Nodes.Count > 0)
                    {
                        matchNode.Expand();
                    }
                    this.SelectedNode = matchNode;
                    this.SelectedNode.EnsureVisible();
                }
            }
        }

        #endregion -- Public methods --

        #region -- Public properties --
        
        public StorageUnit StorageUnit
        {
            get
            {
                StorageUnit value = null;
                if (this.Nodes.Count > 0 && this.SelectedNode != null)
                {
                    TreeNode getNode = this.SelectedNode;
                    while (true)
                    {
                        if (getNode.Parent == null)
                        {
                            value = getNode.Tag as StorageUnit;
                            break;
                        }
                        else
                        {
                            getNode = getNode.Parent;
                        }
                    }
                }
                return value;
            }
        }

        public List<TreeNode> CompletedNodes
        {
            get { return completedNodes; }
        }
          
        public TreeViewOptions ViewMode
        {
            get { return viewMode; }
            set { viewMode = value; }
        }

        #endregion -- Public properties --

        #region -- Component Designer generated code --

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion -- Component Designer generated code --
    }
}
