/*
 * Finds tool templates in the AcousticWaveforms\Tools folder under the working path and keeps them
 * in a list built on first access. The working path comes from the registered IFilePath service
 * when there is one, and otherwise from the executable's folder. Reading and writing each file
 * goes through ToolTemplate.Load and ToolTemplate.Store.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.API.UI;

using FENVITEC.IP.Services;

namespace FENVITEC.IP.Modules.Waveforms.Tools
{
    public class TemplateManager
    {
        private List<ToolTemplate> _templates;

        public List<ToolTemplate> Templates { 
            get
            {
                // The list is filled once per instance; files added to or removed from the folder
                // afterwards are not seen until a new TemplateManager is made.
                if (_templates == null)
                {
                    _templates = new List<ToolTemplate>();
                    loadTemplates(TemplateManager.GetToolsPath());
                }
                return _templates;
            }
        }

        private void storeTemplates(string folder)
        {
            foreach (ToolTemplate template in _templates)
            {
                // The file name is the template Name plus the tool extension, so two templates
                // with the same Name write to one file. The later one wins, because Store deletes
                // any existing file.
                string f = Path.Combine(folder, template.Name + WFGlobal.ToolFileExtension);
                StoreTemplate(f, template);
            }
        }


        private void loadTemplates(string folder)
        {
            _templates.Clear();
            // Only the top level of the folder is searched; a missing folder yields no templates.
            if (!Directory.Exists(folder))
                return;
            string[] files = Directory.GetFiles(folder,"*" + WFGlobal.ToolFileExtension);
            for (int i = 0; i < files.Length; i++)
            {
                ToolTemplate template = LoadTemplate(files[i]);
                // Load returns null for a missing file or a schema validation exception, and those
                // files are skipped. Any other failure throws out of this loop and leaves the
                // templates read so far. Since _templates is already non-null, later gets return
                // that list without retrying.
                if (template != null)
                    _templates.Add(template);
            }

        }

        public static string GetToolsPath()
        {
            string retVal = GetWorkingPath();
            // The folder is appended with a trailing separator, so for a working path P the result
            // is P\AcousticWaveforms\Tools\.
            retVal += "\\AcousticWaveforms\\Tools\\";
            return retVal;
        }

        public static string GetPlotsPath()
        {
            string retVal = GetWorkingPath();
            retVal += "\\AcousticWaveforms\\Plots\\";
            return retVal;
        }

        public static string GetWorkingPath()
        {
            string retVal = "";
            IFilePath iFilePath = ServiceContainer.Instance.GetService<IFilePath>();
            if (iFilePath != null)
            {
                retVal = iFilePath.ApplicationProfilePath;
            }
            else
            {
                //We're using the DotNet API, just use the executable folder
                retVal = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            }
            return retVal;
        }
        

        public TemplateManager()
        {
        }

        public bool StoreTemplate(string fileName, ToolTemplate template)
        {
            return ToolTemplate.Store(fileName, template);
        }

        public ToolTemplate LoadTemplate(string fileName)
        {
            return ToolTemplate.Load(fileName);
        }
        
    }
}
