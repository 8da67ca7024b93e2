using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>
    /// The wizard's strip of files: each file added is parsed in the background, and each logical
    /// file found gets a tab (FileControl) drawn over the depth range of all of them. Clicking a
    /// tab selects its file; the file's data is complete once its parse has finished.
    /// </summary>
    public class FilePanel : FlowLayoutPanel
    {
        private readonly List<FileControl> fileControls = new List<FileControl>();
        private readonly List<IFileParser> parsers = new List<IFileParser>();
        private FileControl selected;

        /// <summary>The import session whose utilities parse the files.</summary>
        public ImportSession session;

        /// <summary>Shows each tab's file information (ILogicalFile.ToolTip); none when null.</summary>
        public ToolTip ToolTipControl { get; set; }

        /// <summary>A file's parse has finished.</summary>
        public event Action<FilePanel> FileLoaded;

        public event LogicalFileSelectedEvent OnLogicalFileSelect;

        /// <summary>A tab was ticked, unticked or removed.</summary>
        public event LogicalFileUpdated OnLogicalFileUpdated;

        public List<FileControl> FileControls
        {
            get { return fileControls; }
        }

        /// <summary>The logical files of the tabs, in order.</summary>
        public List<LogicalFileData> Files
        {
            get { return fileControls.ConvertAll(control => control.File); }
        }

        public FileControl Selected
        {
            get { return selected; }
        }

        /// <summary>Starts parsing the file; its logical files are added as they are found.</summary>
        public void AddFile(string fileName, ImportType type)
        {
            IFileParser parser = session.ImportUtils.ParseFile(fileName, type, this, fileFound, parsingComplete, null, null, null);
            if (parser != null)
                parsers.Add(parser);
        }

        private void fileFound(object sender, FileFoundEventArgs e)
        {
            FileControl control = new FileControl(this);
            control.File = e.File;
            control.SourceFile = e.File.Data.FileName;
            control.OnFileUpdated += delegate(object s, EventArgs args)
            {
                if (OnLogicalFileUpdated != null)
                    OnLogicalFileUpdated(control.File, args);
            };
            if (ToolTipControl != null)
                ToolTipControl.SetToolTip(control, e.File.Hint);
            fileControls.Add(control);
            Controls.Add(control);
            updateDepthRange();
            if (selected == null)
                TabClicked(control);
        }

        private void parsingComplete(object sender, FileCompleteEventArgs e)
        {
            foreach (FileControl control in fileControls)
            {
                if (string.Equals(control.SourceFile, e.FileName, StringComparison.OrdinalIgnoreCase))
                {
                    // The frames' index ranges are known once the file is indexed, after its
                    // logical files were found: the depths are read again now.
                    ImportUtils.ReloadChannelDepths(control.File);
                    control.Complete = true;
                }
            }
            updateDepthRange();
            if (FileLoaded != null)
                FileLoaded(this);
        }

        /// <summary>Every tab is drawn over the depth range of all the files.</summary>
        private void updateDepthRange()
        {
            double min = double.MaxValue, max = double.MinValue;
            foreach (FileControl control in fileControls)
            {
                min = Math.Min(min, Math.Min(control.File.MinDepth, control.File.MaxDepth));
                max = Math.Max(max, Math.Max(control.File.MinDepth, control.File.MaxDepth));
            }
            foreach (FileControl control in fileControls)
            {
                control.MinDepth = min;
                control.MaxDepth = max;
            }
        }

        /// <summary>Selects the tab and its file.</summary>
        public void TabClicked(FileControl control)
        {
            foreach (FileControl other in fileControls)
                other.Selected = other == control;
            selected = control;
            if (OnLogicalFileSelect != null)
                OnLogicalFileSelect(this, new FileSelectedEventArgs(control.File, control.Options));
        }

        public void Remove(FileControl control)
        {
            fileControls.Remove(control);
            Controls.Remove(control);
            if (selected == control)
                selected = null;
            updateDepthRange();
            if (OnLogicalFileUpdated != null)
                OnLogicalFileUpdated(this, EventArgs.Empty);
        }

        public void CancelParsing()
        {
            foreach (IFileParser parser in parsers)
                parser.CancelParsing();
        }

        public void Clear()
        {
            CancelParsing();
            parsers.Clear();
            foreach (FileControl control in fileControls)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            fileControls.Clear();
            selected = null;
        }

        /// <summary>The verification listing of the tab's logical file, written beside its file as _Log.htm.</summary>
        public string GenerateLog(FileControl control)
        {
            return session.ImportUtils.GenerateSummaryReport(control.File.Data);
        }
    }
}
