/*
 * Loads tool definitions from .ftt files in a folder into a collection and a tool-to-filename map,
 * both static and so shared by every ToolManager instance. The constructor scans the folder and
 * calls AddTool for each file. AddTool replaces any tool already loaded from the same path string
 * and registers the new one in both stores, which the lookup methods then search in either
 * direction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FormMessageUnit.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    public class ToolManager
    {
        private static Dictionary<Tool, string> _toolFilenames = new Dictionary<Tool, string>();
        private static ToolCollection _tools = new ToolCollection();
        private string _rootPath = "";

        public ToolManager(string rootPath)
        {
            _rootPath = rootPath;

            if (!_rootPath.EndsWith("\\"))
            {
                _rootPath = _rootPath + "\\";
            }

            string[] toolFiles = Directory.GetFiles(_rootPath, "*.ftt");

            // The folder is reloaded only when its file count differs from the shared collection's
            // count; for example, 3 files with 3 tools already loaded skips the scan entirely.
            if (toolFiles.Length != _tools.Count)
            {
                foreach (string file in toolFiles)
                {
                    // A failing file is reported, along with its inner exception if there is one,
                    // and the loop moves on to the next file.
                    try
                    {
                        AddTool(file);
                    }
                    catch (Exception ex)
                    {
                        FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(ex);
                        if (ex.InnerException != null)
                            FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(ex.InnerException);
                    }
                }
            }
        }

        public ToolCollection Tools
        {
            get
            {
                return _tools;
            }
            set
            {
                _tools = value;
            }
        }

        public void AddTool(string filename)
        {
            // This is an exact path string match. Reloading the same file first removes the old
            // tool from both stores, so it is not listed twice.
            if (_toolFilenames.ContainsValue(filename))
            {
                Tool existing = FindToolByFilename(filename);
                _toolFilenames.Remove(existing);
                _tools.Remove(existing);
            }

            Tool tool = ToolFactory.Instance.Load(filename, _rootPath);

            // A null result from the factory is skipped, and the tool stays unregistered.
            if (tool != null)
            {
                _tools.Add(tool);
                _toolFilenames.Add(tool, filename);
            }
        }

        public Tool FindToolByFilename(string filename)
        {
            if (filename != null)
            {
                foreach (KeyValuePair<Tool, string> pair in _toolFilenames)
                {
                    // Only the file name part is compared, so paths that differ only by folder
                    // match each other; the first match wins.
                    if (Path.GetFileName(pair.Value) == Path.GetFileName(filename))
                    {
                        return pair.Key;
                    }
                }
            }
            return null;
        }

        public ModelValueCollection GetFirstToolModelValues()
        {
            ModelValueCollection values = new ModelValueCollection();

            // A new empty collection is returned when there are no tools or the first tool has no
            // models.
            if (_tools.Count > 0 && _tools[0].Models.Count > 0)
            {
                values = _tools[0].Models[0].Values;
            }
            return values;
        }

        public string GetToolFilename(Tool tool)
        {
            foreach (KeyValuePair<Tool, string> pair in _toolFilenames)
            {
                if (pair.Key.Equals(tool))
                {
                    return pair.Value;
                }
            }
            return "";
        }
    }
}
