/*
 * Manages image tool templates loaded from .itt files, and the image tools attached to one well.
 * Templates live in static lists shared by every manager, and reading Templates or
 * TemplatesIncludingOptional reloads them from disk each time unless NoTemplateReload is set.
 * Creating a tool clones a template found by case-insensitive name, fixes it up against the well,
 * validates it, resolves name clashes and adds it through AddTool. For three Baker templates,
 * AddTool may also add a travel-time companion tool. The Find methods and the name helpers search
 * the well's live ImageTools list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Xml.Linq;

using FormMessageUnit.Units;
using Newtonsoft.Json;

using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class ImageToolManager
    {
        /// <summary>
        /// Maps each loaded template to its bare file name, with no directory. Reloading does not
        /// clear this map, so AddTemplate uses it to find and replace an earlier template that has
        /// the same file name.
        /// </summary>
        static Dictionary<Tool, string> toolFilenames = new Dictionary<Tool, string>();

        /// <summary>
        /// These lists are static, so every manager and every well sees the same templates.
        /// </summary>
        static List<Tool> templates = new List<Tool>();
        static List<Tool> optionalTemplates = new List<Tool>();

        PadManager padManager;
        IWell well;
        /// <summary>
        /// DO NOT SET THIS UNLESS YOU KNOW WHAT YOU ARE DOING, IT STOPS THE TEMPLATES BEING RELOADED
        /// (USED IN LAS TOOL WRITING TO AVIOD TEMPLATE BEING RELOADED WHEN FLATTENING TOOLS)
        /// </summary>
        public bool NoTemplateReload { get; set; }


        /// <summary>
        /// The IFilePath service must be registered in the global container. The profile path gets
        /// a trailing backslash before PadManager is built from it, so RootPath always ends with
        /// one.
        /// </summary>
        public ImageToolManager(IWell well)
        {
            this.well = well;

            IFilePath filePath = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IFilePath>();
            rootPath = filePath.ApplicationProfilePath;
            if (!rootPath.EndsWith(@"\"))
            {
                rootPath += @"\";
            }

            this.appInstallPath = filePath.ApplicationInstallationPath;

            padManager = new PadManager(RootPath);
        }

        public string RootPath
        {
            get { return rootPath; }
        }

        /// <summary>
        /// Each read clears and reloads every template directory. Repeated reads therefore cost
        /// disk work and return the same list object, refilled.
        /// </summary>
        public List<Tool> Templates
        {
            get
            {
                if (!NoTemplateReload)
                {
                    LoadTemplates();
                }
                return templates;
            }
        }

        /// <summary>
        /// Returns a new list with the standard templates first and the optional ones after them.
        /// Changing this list does not change the stored lists.
        /// </summary>
        public List<Tool> TemplatesIncludingOptional
        {
            get
            {
                if (!NoTemplateReload)
                {
                    LoadTemplates();
                }

                List<Tool> full = new List<Tool>(templates);
                full.AddRange(optionalTemplates);
                return full;
            }
        }     

        public bool HasOptionalTools
        {
            get { return optionalTemplates.Count > 0; }
        }

        /// <summary>
        /// This is the well's live collection, not a copy, so Add and Remove here change the well
        /// directly.
        /// </summary>
        public IList<ITool> Tools
        {
            get
            {
                return well.Get<IImageAnalysisCollections>().ImageTools;
            }
        }

        private string rootPath = "";
        private string appInstallPath = "";

        /// <summary>
        /// Loads three directories in order: installed, optional installed, then the user profile.
        /// Because templates are matched by file name, a user file with the same name replaces the
        /// installed one. Example: loading Image Tools\A.itt and then User Image Tools\A.itt leaves
        /// only the user version, in the standard list.
        /// </summary>
        private void LoadTemplates()
        {
            templates.Clear();
            optionalTemplates.Clear();

            string path = Path.Combine(appInstallPath, @"Image Tools");
            LoadTemplatesFromDirectory(path, false);

            path = Path.Combine(appInstallPath, @"Optional Image Tools");
            LoadTemplatesFromDirectory(path, true);

            path = Path.Combine(rootPath, @"User Image Tools");
            LoadTemplatesFromDirectory(path, false);
        }

        private void LoadTemplatesFromDirectory(string path, bool areOptionalTools)
        {
            // A missing directory is skipped. Only *.itt files at the top level are read.
            if (!Directory.Exists(path))
            {
                return;
            }
            string extention = "*.itt";

            string[] files = Directory.GetFiles(path, extention);

            if (files.Length > 0)
            {
                foreach (string file in files)
                {
                    // A file that fails to load is reported, with its inner exception shown as a
                    // second message, and the loop moves on to the next file.
                    try
                    {
                        AddTemplate(file, false, areOptionalTools);
                    }
                    catch (Exception ex)
                    {
                        Exception inner = (ex.InnerException != null) ? ex.InnerException : null;

                        FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(ex);
                        if (inner != null)
                        {
                            FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(ex.InnerException);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads all templates first and then loads this file, so the file is added on top of a
        /// fresh set.
        /// </summary>
        public void AddTemplate(string filename, bool optionalTool)
        {
            AddTemplate(filename, true, optionalTool);
        }

        private void AddTemplate(string filename, bool loadTemplates, bool optionalTool)
        {
            // load existing templates
            if (loadTemplates)
            {
                LoadTemplates();
            }

            // check to see if we already have a template by this name
            string name = Path.GetFileName(filename);
            // Matching uses the bare file name, so a same-named file from another folder still
            // replaces the earlier template, whichever list it was in.
            if (toolFilenames.ContainsValue(name))
            {
                // find and remove it
                Tool oldTool = FindToolByFilename(name);
                toolFilenames.Remove(oldTool);
                if (templates.Contains(oldTool))
                {
                    templates.Remove(oldTool);
                }
                if(optionalTemplates.Contains(oldTool))
                {
                    optionalTemplates.Remove(oldTool);
                }
            }

            // Only a non-null result is stored. The removal above has already happened either way.
            Tool tool = ToolFactory.Instance.Load(filename, appInstallPath);
            if (tool != null)
            {
                // Pad-based templates get their pad references resolved through the manager rooted
                // at the profile path.
                if (tool as PadBasedTool != null)
                {
                    (tool as PadBasedTool).DereferencePads(padManager);
                }
                if (optionalTool)
                {
                    optionalTemplates.Add(tool);
                }
                else
                {
                    templates.Add(tool);
                }
                toolFilenames.Add(tool, name);
            }
        }

        /// <summary>
        /// Reads TemplatesIncludingOptional, so it reloads templates unless NoTemplateReload is
        /// set. It returns the first case-insensitive name match, cloned and fixed up for this
        /// well, or null if none matches. The clone is not added to the well.
        /// </summary>
        public Tool CreateToolFromTemplateName(string templateName)
        {
            List<Tool> source = TemplatesIncludingOptional;
            foreach (Tool template in source)
            {
                if (template.Name.Equals(templateName, StringComparison.InvariantCultureIgnoreCase))
                {
                    Tool tool = template.Clone(well, false);
                    tool.TemplateName = template.Name;
                    tool.Fixup(well, true);
                    return tool;
                }
            }
            return null;
        }

        public List<ITool> CreateToolFromTemplateName(string templateName, ICurveSet curveSet)
        {
            return CreateToolFromTemplateName(templateName, curveSet, null, null);
        }

        /// <summary>
        /// Unlike the one-argument overload, this creates a tool for every template with a matching
        /// name, so the same name in two lists gives two tools. The returned list includes each
        /// created tool even when an identical tool already exists in the well and nothing was
        /// added.
        /// </summary>
        public List<ITool> CreateToolFromTemplateName(string templateName, ICurveSet curveSet, string toolNamePrefix, CurveFinderHelperFn toolCurveFixupHelper)
        {
            List<ITool> addedTools = new List<ITool>();
            List<Tool> templates = this.TemplatesIncludingOptional;
            foreach (Tool template in templates)
            {
                if (template.Name.Equals(templateName, StringComparison.InvariantCultureIgnoreCase))
                {
                    Tool tool = template.Clone(well, false, curveSet, toolCurveFixupHelper);

                    if (!string.IsNullOrEmpty(toolNamePrefix)) { tool.Name = toolNamePrefix + tool.Name; } //add global prefix to tool name as needed

                    tool.TemplateName = template.Name;
                    tool.Fixup(well, true, curveSet, toolCurveFixupHelper);

                    // Check for the baker based IT*P tools that take their data from preexisting curves.
                    LWDTool lwdTool = tool as LWDTool;
                    // An LWD tool that has neither a pad 1 azimuth curve nor a relative bearing
                    // curve has both generated from the tool's orientation.
                    if (lwdTool != null)
                    {
                        if (tool.Pad1Azimuth.Curve == null && tool.RelativeBearing.Curve == null)
                        {
                            tool.GenerateP1AZandRB(well, tool.Orientation);
                        }
                    }

                    string err = String.Empty;
                    // The validity result only chooses which message is shown. An invalid tool is
                    // still added and returned.
                    if (tool.Check(well, ref err) == ToolValidity.None)
                    {
                        FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage("Create Image Tool, problems found with: " + templateName + " " + err);
                    }
                    else
                    {
                        FormMessageUnit.Units.FormMessageUnit.DisplayTraceMessage("Created Image Tool: " + templateName);
                    }

                    //Check here if new tool is the same as any tool we have already created- if so, don't add it
                    ITool parent = null;
                    bool match = false;
                    // Each entry is cast to Tool, so the list must hold only Tool instances. The
                    // name test here is exact and case-sensitive, unlike toolNameInUse, and only
                    // the first tool with the same name is examined.
                    foreach (Tool t in well.Get<IImageAnalysisCollections>().ImageTools)
                    {
                        if (t.Name.Equals(tool.Name))
                        {
                            if (!ToolsAreEqual(tool, t))
                            {
                                // If the name is the same but the curves differ, the new tool is
                                // renamed with an R suffix and then added. If the name and curves
                                // both match, it is not added.
                                tool.Name = GetUniqueToolName(tool);
                                break;
                            }
                            else
                            {
                                match = true;
                                break;
                            }
                        }
                    }
                    // AddTool returns only an auto-created travel-time companion, or null, so
                    // parent is that companion.
                    if (!match)
                        parent = AddTool(tool, false, toolNamePrefix);

                    // have to add the ITT tool that generated the ITP tool first or the Valid Check will always fail.
                    if (parent != null) { addedTools.Add(parent); }
                    addedTools.Add(tool);
                }
            }
            return addedTools;
        }

        //This tool has already been created; check that it is the same tool
        private bool ToolsAreEqual(Tool newTool, Tool existingTool)
        {
            // The tools count as equal unless a curve present on both differs in curve set
            // reference or in display name. If either tool or either Pad1Azimuth curve is missing,
            // the result is true with nothing compared. A later curve that is missing on one side
            // is skipped.
            if (newTool != null && existingTool != null && newTool.Pad1Azimuth.Curve != null && existingTool.Pad1Azimuth.Curve != null)
            {
                if (newTool.Pad1Azimuth.Curve.CurveSet != existingTool.Pad1Azimuth.Curve.CurveSet ||
                    !newTool.Pad1Azimuth.Curve.DisplayName.Equals(existingTool.Pad1Azimuth.Curve.DisplayName))
                    return false;

                if (newTool.RelativeBearing.Curve != null && existingTool.RelativeBearing.Curve != null &&
                    (newTool.RelativeBearing.Curve.CurveSet != existingTool.RelativeBearing.Curve.CurveSet ||
                    !newTool.RelativeBearing.Curve.DisplayName.Equals(existingTool.RelativeBearing.Curve.DisplayName)))
                    return false;

                if (newTool.HoleDeviationAngle.Curve != null && existingTool.HoleDeviationAngle.Curve != null &&
                    (newTool.HoleDeviationAngle.Curve.CurveSet != existingTool.HoleDeviationAngle.Curve.CurveSet ||
                    !newTool.HoleDeviationAngle.Curve.DisplayName.Equals(existingTool.HoleDeviationAngle.Curve.DisplayName)))
                    return false;

                if (newTool.HoleDeviationAzimuth.Curve != null && existingTool.HoleDeviationAzimuth.Curve != null &&
                    (newTool.HoleDeviationAzimuth.Curve.CurveSet != existingTool.HoleDeviationAzimuth.Curve.CurveSet ||
                    !newTool.HoleDeviationAzimuth.Curve.DisplayName.Equals(existingTool.HoleDeviationAzimuth.Curve.DisplayName)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Tries the name plus " R2", then " R3" and so on against the well's tools, ignoring case
        /// and surrounding spaces. Example: for "Tool", with "Tool R2" taken, the result is "Tool
        /// R3".
        /// </summary>
        private string GetUniqueToolName(Tool newTool)
        {
            string toolName = newTool.Name + " R2";
            int count = 2;

            while (toolNameInUse(this.Tools, toolName))
            {
                count++;
                toolName = newTool.Name + " R" + count;
            }

            return toolName;
        }

        /// <summary>
        /// Adds the tool to the well unless it is already there, then, for the three Baker
        /// templates, may build and add a travel-time tool. The recursive call passes noAutoCreate
        /// as true, so the new tool is not expanded again. The return value is that companion or
        /// null, never the tool passed in.
        /// </summary>
        public ITool AddTool(Tool tool, bool noAutoCreate = false, string toolNamePrefix = null)
        {
            if (tool != null)
            {
                if (!Tools.Contains(tool))
                {
                    Tools.Add(tool);
                }

                if (!noAutoCreate)
                {
                    if ( (tool.TemplateName.Equals("Baker CBIL AMP")) ||
                         (tool.TemplateName.Equals("Baker UltrasonicXplorer")) ||
                         (tool.TemplateName.Equals("Baker ImageTrak")) )
                    {
                        // Attempt to create a TT version of CBIL Amp if TravelTime is being used instead of source.
                        Tool tt_tool = AutoCreateBakerTTImageTool(tool);
                        if (tt_tool != null)
                        {
                            if (!string.IsNullOrEmpty(toolNamePrefix)) { tt_tool.Name = toolNamePrefix + tt_tool.Name; } //add global prefix to tool name as needed
                            // The prefix is applied before uniquifying, so GetNewToolName numbers
                            // the prefixed name.
                            tt_tool.Name = GetNewToolName(well, tt_tool.Name);
                            AddTool(tt_tool, true);
                            return tt_tool;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a companion only for an AcousticTool that uses TravelTime hole sizing and whose
        /// Source and TravelTime curves have different names. UltrasonicXplorer is always cloned
        /// with TravelTime as its Source. The other two templates first try their TT template and
        /// are cloned only when none is found. Returns null in every other case.
        /// </summary>
        private Tool AutoCreateBakerTTImageTool(Tool ampTool)
        {
            Tool ttTool = null;
            AcousticTool csgTool = ampTool as AcousticTool;
            if ((csgTool != null) && (csgTool.HoleSizeMethod == RotationalTool.HoleSizeMethods.TravelTime))    // If using TT calc for HS
            {
                if (csgTool.Source.Name != csgTool.TravelTime.Name)                     // and curves are different
                {
                    if (ampTool.TemplateName.Equals("Baker UltrasonicXplorer"))
                    {
                        ttTool = ampTool.Clone() as Tool;
                        (ttTool as RotationalTool).Source = csgTool.TravelTime;         // then replace Source curve
                        ttTool.Name = "Baker UltrasonicXplorer TT";
                    }
                    else if (ampTool.TemplateName.Equals("Baker CBIL AMP"))
                    {
                        // This goes through TemplatesIncludingOptional, so it reloads templates
                        // unless NoTemplateReload is set.
                        ttTool = CreateToolFromTemplateName("Baker CBIL TT");
                        if (ttTool == null)
                        {
                            ttTool = ampTool.Clone() as Tool;
                            (ttTool as RotationalTool).Source = csgTool.TravelTime;         // then replace Source curve
                            ttTool.Name = "Baker CBIL TT";
                        }

                    }
                    else if (ampTool.TemplateName.Equals("Baker ImageTrak"))
                    {
                        ttTool = CreateToolFromTemplateName("Baker ImageTrak TT");
                        if (ttTool == null)
                        {
                            ttTool = ampTool.Clone() as Tool;
                            (ttTool as RotationalTool).Source = csgTool.TravelTime;         // then replace Source curve
                            ttTool.Name = "Baker ImageTrak TT";
                        }
                    }
                }
            }

            return ttTool;
        }

        /// <summary>
        /// Matches DisplayName, not Name, ignoring case. Null or empty input returns null.
        /// </summary>
        public Tool FindToolByName(string toolName)
        {
            if (!string.IsNullOrEmpty(toolName))
            {
                foreach (Tool tool in Tools)
                {
                    if (tool.DisplayName.ToLower() == toolName.ToLower())
                    {
                        return tool;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the static template map, not the well's tools, and returns the template loaded
        /// from that bare file name.
        /// </summary>
        public Tool FindToolByFilename(string filename)
        {
            if (filename != null)
            {
                foreach (KeyValuePair<Tool, string> tool in toolFilenames)
                {
                    if (tool.Value == filename)
                    {
                        return tool.Key;
                    }
                }
            }
            return null;
        }

        public Tool FindToolByTemplateName(string templateName)
        {
            if (!string.IsNullOrEmpty(templateName))
            {
                foreach (Tool tool in Tools)
                {
                    if (tool.TemplateName.ToString().ToLower() == templateName.ToLower())
                    {
                        return tool;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Both names must be non-empty, and both must match ignoring case.
        /// </summary>
        public Tool FindToolMatchingNameAndTemplate(string toolName, string templateName)
        {
            if (!string.IsNullOrEmpty(toolName) && !string.IsNullOrEmpty(templateName))
            {
                foreach (Tool tool in Tools)
                {
                    if (tool.Name.ToLower() == toolName.ToLower() &&
                        tool.TemplateName.ToLower() == templateName.ToLower())
                    {
                        return tool;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the ID's text form ignoring case. Null or empty input returns null.
        /// </summary>
        public Tool FindToolByID(string ID)
        {
            if (!string.IsNullOrEmpty(ID))
            {
                foreach (Tool tool in Tools)
                {
                    if (tool.ID.ToString().ToLower() == ID.ToLower())
                    {
                        return tool;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The test ignores case and trims both sides, so " Log " clashes with "log". Every entry
        /// is cast to Tool.
        /// </summary>
        private static bool toolNameInUse(IList<ITool> tools, string name)
        {
            foreach (Tool iTool in tools)
            {
                if (iTool.Name.ToLower().Trim() == name.ToLower().Trim())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A null well counts as not unique.
        /// </summary>
        public static bool IsToolNameUnique(IWell well, string toolName)
        {
            if (well == null)
                return false;

            IList<ITool> tools = well.Get<IImageAnalysisCollections>().ImageTools;
            if (toolNameInUse(tools, toolName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends a space and a counter that starts at 2. Example: with "A" and "A 2" taken, the
        /// result is "A 3". A free name comes back unchanged, and a null well gives an empty
        /// string.
        /// </summary>
        public static string GetNewToolName(IWell well, string oldToolName)
        {
            if (well == null)
                return "";

            IList<ITool> tools = well.Get<IImageAnalysisCollections>().ImageTools;
            string newToolName = oldToolName;

            int count = 2;
            while (toolNameInUse(tools, newToolName))
            {
                newToolName = oldToolName + " " + count;
                count++;
            }
            return newToolName;
        }

        /// <summary>
        /// Tries the most specific match first: ID, then name plus template, then display name
        /// alone, then template alone. It returns the first hit, or null if none matches.
        /// </summary>
        public Tool FindTool(string ID, string toolName, string templateName)
        {
            Tool tool = null;

            tool = FindToolByID(ID);

            if (tool == null)
            {
                tool = FindToolMatchingNameAndTemplate(toolName, templateName);
            }

            if (tool == null)
            {
                tool = FindToolByName(toolName);
            }

            if (tool == null)
            {
                tool = FindToolByTemplateName(templateName);
            }

            return tool;
        }

        /// <summary>
        /// Returns the template's file name, or an empty string when the tool is not in the
        /// template map.
        /// </summary>
        public string GetToolFilename(Tool tool)
        {
            foreach (KeyValuePair<Tool, string> entry in toolFilenames)
            {
                if (entry.Key.Equals(tool))
                {
                    return entry.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Removes the tool from the well's live list only if it is present.
        /// </summary>
        public void RemoveTool(Tool tool, bool deleteFile)
        {
            if (Tools.Contains(tool))
            {
                Tools.Remove(tool);
            }
        }
    }
}
