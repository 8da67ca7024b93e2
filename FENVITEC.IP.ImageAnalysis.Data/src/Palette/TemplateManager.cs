/*
 * Keeps a process-wide list of palette templates, each stored as an XML file with the .dtt
 * extension, and exposes static facade methods to create, rename, delete, import, load, store and
 * choose the default template. The first facade call builds the single instance from the profile
 * path and fills the pick-tool map. It then scans the installation folder, followed by either the
 * corporate folders or the profile folder. When no default is found it generates a standard
 * template, and it upgrades that template in every case. The private methods keep the list
 * entries, their files and the configured default name in step.
 */
using System;
using System.IO;
using System.Collections.Generic;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Folders;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
  [Serializable]
  public class TemplateManager
  {
    /// <summary>
    /// Used both in the search pattern when scanning folders and when building file paths;
    /// ImportTemplate writes the same extension as a literal.
    /// </summary>
    public const string templateFileExtension = ".dtt";

    /// <summary>
    /// The single shared instance, created lazily by checkInitialized; it stays null until the
    /// first facade call.
    /// </summary>
    static TemplateManager _instance;

    private IConfigSettingsService configSettings;
    /// <summary>
    /// Cached default template name; when it is empty the getter falls back to the configuration
    /// setting, so a default chosen in an earlier run is picked up.
    /// </summary>
    private string _defaultTemplateName;
    /// <summary>
    /// In-memory index of known templates, keyed by file name without extension; the scan, create
    /// and import paths check for an existing name before adding.
    /// </summary>
    List<TemplateItem> _templates = new List<TemplateItem>();
    /// <summary>
    /// Folder for user templates and the last-resort location in templateFileName; checkInitialized
    /// sets it from the application profile path.
    /// </summary>
    string rootPath = "";

    /// <summary>
    /// Maps each built-in data type to the pick-tool flags that may create it;
    /// GetValidDataTypesForPickTool filters it by flag overlap.
    /// </summary>
    Dictionary<DataTypes.DataTypes, PickToolType> coreDataTypes = new Dictionary<FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes,PickToolType>();

    // Constructor for serialization
    private TemplateManager()
    { 
    }

    private TemplateManager(string rootPath)
    {
      this.rootPath = rootPath;
    }

    private void init()
    {
        // This must be set before DefaultTemplateName is read or written, because both directions
        // go through this service; the call throws if the service is not registered.
        configSettings = ServiceContainer.Instance.GetServiceThrowIfMissing<IConfigSettingsService>();

        // The area, breakout vector and hole tools share this flag set, so a pick made with any
        // one of them may take any of the seven feature types below.
        PickToolType breakoutTool = PickToolType.Area | PickToolType.BreakoutVector | PickToolType.Hole;
        coreDataTypes.Add(DataTypes.DataTypes.BreakoutVector, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.Hole, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.Vug, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.Fossil, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.Clast, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.Crystal, breakoutTool);
        coreDataTypes.Add(DataTypes.DataTypes.UnknownFeature, breakoutTool);

        PickToolType bkaTool = PickToolType.BreakoutAxis;
        coreDataTypes.Add(DataTypes.DataTypes.BreakoutAxis, bkaTool);

        PickToolType ksTool = PickToolType.KeySeat;
        coreDataTypes.Add(DataTypes.DataTypes.KeySeat, ksTool);

        PickToolType zoneTool = PickToolType.Zone;
        coreDataTypes.Add(DataTypes.DataTypes.Bed, zoneTool);
        coreDataTypes.Add(DataTypes.DataTypes.FaultDamageZone, zoneTool);
        coreDataTypes.Add(DataTypes.DataTypes.Zone, zoneTool);

        // Planar types accept either the surface or the parallel tool; each key appears once,
        // because Dictionary.Add throws on a repeated key.
        PickToolType dipTool = PickToolType.Surface | PickToolType.Parallel;
        coreDataTypes.Add(DataTypes.DataTypes.AutoDip, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ComputedDip, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.MeanDip, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Bedding, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.PlanarBedding, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Unclassified, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Unconformity, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.BedBoundary, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ErosionSurface, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.BoundingSurface, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ScourSurface, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.LithologyBoundary, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.HighAngleCrossbed, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.LowAngleCrossbed, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.DeformedBedding, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.SlumpedBedding, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.SlumpAxialPlane, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.DetachmentSurface, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Injectite, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Fracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ClosedFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.OpenFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.TensionGash, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ContainedJoint, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.PinnateJoint, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.FaultPlane, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.NormalFault, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.ReverseFault, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Stylolite, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.Slickolite, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.DeformationBand, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.MixedModeFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.PolyphaseSlip, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.DrillingInducedFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.DrillingEnhancedFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.PetalFracture, dipTool);
        coreDataTypes.Add(DataTypes.DataTypes.UnknownPlanarFeature, dipTool);
    }

    private static void instantiate(string rootPath)
    {
      // The instance must exist and be initialized before validate reads configuration and scans
      // folders.
      _instance = new TemplateManager(rootPath);
      _instance.init();
    }

    
    
    /// <summary>
    /// The getter resolves the name lazily; the setter also persists the value to configuration so
    /// it survives a restart.
    /// </summary>
    public string DefaultTemplateName
    {
      get
      {
        if (string.IsNullOrEmpty(_defaultTemplateName))
        {
          // Missing internally set value, try the configuration settings.
          _defaultTemplateName = configSettings.ReadSetting("ImageAnalysis.DefaultTemplate", false);
        }
        return _defaultTemplateName;
      }
      set
      {
        _defaultTemplateName = value;
        configSettings.WriteSetting("ImageAnalysis.DefaultTemplate", _defaultTemplateName, false);
      }
    }

    
    /// <summary>
    /// Resolves a name to a file path in priority order: an existing file in the installation
    /// folder, then the first match in the corporate folders when they are enabled, otherwise the
    /// profile folder whether or not the file exists there. For example, the name A/B is looked up
    /// as AB.dtt in the installation folder, while the corporate lookup uses the name as given.
    /// </summary>
    private string templateFileName(string name)
    {
        IFilePath fp = ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>();
        string instPath = fp.ApplicationInstallationPath;
        string filePath = Path.Combine(instPath, getValidFileName(name) + templateFileExtension);
        if (File.Exists(filePath))
        {
          return filePath;
        }

        if (IPCorporateFolderManager.Instance.Enabled)
        {
          string cfp = IPCorporateFolderManager.Instance.FindFirstFile(name + templateFileExtension, "");
          if (!string.IsNullOrEmpty(cfp))
          {
            return cfp;
          }
        }
        
        return Path.Combine(rootPath, getValidFileName(name) + templateFileExtension);
    }

    /// <summary>
    /// Uses an exact, case-sensitive match on the raw name. During scanning, the first folder to
    /// supply a name keeps it and later files with the same name are skipped.
    /// </summary>
    private bool exists(string templateName)
    {
        bool found = false;

        foreach (TemplateItem ti in _templates)
        {
            if (ti.Name.Equals(templateName))
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// Strips invalid characters before the exact comparison, so A/B finds an item stored as AB;
    /// returns null when nothing matches.
    /// </summary>
    private TemplateItem findTemplate(string templateName)
    {
        templateName = getValidFileName(templateName);
        TemplateItem template = null;

        foreach (TemplateItem ti in _templates)
        {
            if (ti.Name.Equals(templateName))
            {
                template = ti;
                break;
            }
        }
        return template;
    }

    /// <summary>
    /// Returns the item whose name equals DefaultTemplateName and flags it Default as a side
    /// effect; returns null when no listed name matches.
    /// </summary>
    private TemplateItem defaultTemplate()
    {
        foreach (TemplateItem ti in _templates)
        {
            if (String.Compare(ti.Name, DefaultTemplateName) == 0)
            {
                ti.Default = true;
                return ti;
            }
        }
        return null;
    }

    /// <summary>
    /// Corporate templates are registered as neither read-only nor system. Names already taken by
    /// the installation folder are skipped, and files for which LoadFromXmlFile returns null are
    /// ignored.
    /// </summary>
    private void LoadTemplatesFromCorporateFolders()
    {
        string searchPattern = "*" + templateFileExtension;
        foreach (FolderDetails fd in IPCorporateFolderManager.Instance.GetFolderList(searchPattern))
        {
            foreach (FileDetails f in fd.GetFileList())
            {
                string fullName = f.FileInfo.FullName;
                string name = Path.GetFileNameWithoutExtension(fullName);
                if (!exists(name))
                {
                    PaletteTemplate template = PaletteTemplate.LoadFromXmlFile(fullName);
                    if (template != null)
                    {
                      AddTemplate(template, name, template.Default, false, false);
                    }
                }               
            }
        }
    }

    /// <summary>
    /// Adds each .dtt file in path that is not already listed. The template's own Default flag is
    /// passed on, so a flagged file can become the default if none is configured yet.
    /// </summary>
    private void checkForTemplatesInDirectory(string path, bool readOnly, bool isSystem)
    {
      string[] files = Directory.GetFileSystemEntries(path, ("*" + templateFileExtension));

      foreach (string fileName in files)
      {
        string name = Path.GetFileNameWithoutExtension(fileName);

        if (!exists(name))
        {
          PaletteTemplate template = PaletteTemplate.LoadFromXmlFile(fileName);
          if (template != null)
          {
            AddTemplate(template, name, template.Default, readOnly, isSystem);
          }
        }
      }
    }

    /// <summary>
    /// Templates in the installation folder are registered as read-only system templates.
    /// </summary>
    private void checkForTemplatesInSystemDirectory()
    {
      IFilePath fp = ServiceContainer.Instance.GetServiceThrowIfMissing<IFilePath>();
      string instPath = fp.ApplicationInstallationPath;
      checkForTemplatesInDirectory(instPath, true, true);
    }

    /// <summary>
    /// The installation folder is scanned first so its templates win over same-named ones; the
    /// corporate folders replace the profile folder rather than adding to it.
    /// </summary>
    private void checkForTemplates()
    {
        checkForTemplatesInSystemDirectory();
        if (IPCorporateFolderManager.Instance.Enabled)
        {
          LoadTemplatesFromCorporateFolders();
        }
        else
        {
          checkForTemplatesInDirectory(rootPath, false, false);
        }
      
        // Did we find a default template either by name or determination of the template generation order.
        if (String.IsNullOrEmpty(DefaultTemplateName))
        {
            // There are templates but none was named Default.
            // Now search by name.
            if (findTemplate("Default Data Types") != null)
            {
                // Reached only when no scanned template carried a Default flag and no name was
                // configured; assigning the property also writes the name to configuration.
                DefaultTemplateName = "Default Data Types";
            }
        }
    }
    
    /// <summary>
    /// Registers a template with its pick-type count. It becomes the default only if it is flagged
    /// and no default name is set yet, so among several flagged templates the first one scanned
    /// wins.
    /// </summary>
    private void AddTemplate(PaletteTemplate paletteTemplate, string name, bool isDefault, bool isReadOnly, bool isSystem)
    {
      TemplateItem item = new TemplateItem();
      item.Name = name;

      if (isDefault && String.IsNullOrEmpty(DefaultTemplateName))
      {
        item.Default = true;
        DefaultTemplateName = name;
      }
      item.IsReadOnly = isReadOnly;
      item.IsSystem = isSystem;
      item.DataTypeCount = paletteTemplate.PickTypeCount();
      _templates.Add(item);
    }
    /// <summary>
    /// Generate the default template.
    /// </summary>
    private void generateDefaultTemplate()
    {
        // Get the default template.
        PaletteTemplate paletteTemplate = PaletteTemplate.GenerateDefaultTemplate(rootPath);

        // Builds the fallback template with PaletteTemplate's generator, registers it under a
        // fixed name and makes it the default, which also stores that name in configuration.
        TemplateItem item = new TemplateItem();
        item.Name = "Standard Data Types";
        item.DataTypeCount = paletteTemplate.PickTypeCount();
        item.Default = true;
        // This is now the default
        DefaultTemplateName = item.Name;

        // The file is written wherever templateFileName resolves this name, which is the profile
        // folder unless a file of that name already exists in the installation or corporate
        // folders.
        string file = templateFileName(item.Name);
        // An empty default data type list is filled by Init before saving, so the stored template
        // carries default data types.
        if (paletteTemplate.DefaultDataTypes.DefaultDataTypes.Count == 0)
        {
          paletteTemplate.DefaultDataTypes.Init();
        }
        paletteTemplate.SaveToXmlFile(file);
        _templates.Add(item);
    }

    /// <summary>
    /// Upgrade the default template if required. This can always be done because
    /// only older pick types are ever added to it.
    /// </summary>
    private void upgradeDefaultTemplate()
    {
        // Applies only to the item named exactly Standard Data Types, whether or not it is the
        // current default; its file is loaded, upgraded, recounted and saved back to the same
        // resolved path.
        foreach (TemplateItem item in _templates)
        {
            if (item.Name.Equals("Standard Data Types"))
            {
                PaletteTemplate paletteTemplate = PaletteTemplate.LoadFromXmlFile(templateFileName(item.Name));
                paletteTemplate.Upgrade();
                item.DataTypeCount = paletteTemplate.PickTypeCount();
                paletteTemplate.SaveToXmlFile(templateFileName(item.Name));
            }
        }
    }

    private void validate()
    {
        // Runs once from checkInitialized, after init: scan the folders, make sure a default
        // exists, then upgrade the standard template.
        checkForTemplates();

        // On return from checkForTemplates it should be possible to set the
        // default template.
        if (defaultTemplate() == null)
        {
            // Reached when the default name matches no listed template, which includes a first run
            // with no template files at all.
            generateDefaultTemplate();
        }
        
        // All is good, we now have a default template. We may optionally
        // have to upgrade it, but this will not cause an error for a default
        // template.
        upgradeDefaultTemplate();
    }

    /// <summary>
    /// Return a valid name for a file.
    /// </summary>
    /// <param name="name">Name of candidate file name.</param>
    /// <returns>The valid file name.</returns>
    private string getValidFileName(string name)
    {
        // Invalid file-name and path characters are removed rather than replaced. A/B becomes AB,
        // and a name made only of such characters becomes empty, which rename and create reject.
        string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
        foreach (char c in invalidChars)
        {
            name = name.Replace(c.ToString(), "");
        }
        return name;
    }
    

    /// <summary>
    /// Throws when the sanitized name matches no template. Otherwise it clears every Default flag
    /// so exactly one item ends up flagged, then persists the new name.
    /// </summary>
    private void setDefault(string name)
    {
        TemplateItem newDefault = findTemplate(name);

        if (newDefault != null)
        {
            foreach (TemplateItem ti in _templates)
            {
                if (ti.Default)
                {
                    ti.Default = false;
                }
            }

            DefaultTemplateName = newDefault.Name;
            newDefault.Default = true;
        }
        else
        {
            throw new Exception("Template does not exist.");
        }
    }

    private void renameTemplate(string oldName, string newName)
    {
        // Renaming to the identical string does nothing, and an unknown old name is ignored
        // without error; the new name is sanitized before the duplicate check.
        if (!oldName.Equals(newName))
        {
            TemplateItem oldTemplate = findTemplate(oldName);
            if (oldTemplate != null)
            {
                newName = getValidFileName(newName);
                if (newName != "")
                {
                    TemplateItem newTemplate = findTemplate(newName);
                    if (newTemplate == null)
                    {
                        // The file is copied and then deleted instead of moved. File.Copy throws
                        // if the target exists, leaving the old file and the list entry unchanged.
                        string oldFile = templateFileName(oldName);
                        string newFile = templateFileName(newName);
                        File.Copy(oldFile, newFile);
                        File.Delete(oldFile);
                        oldTemplate.Name = newName;
                    }
                    else
                    {
                        throw new Exception("A template with the same name already exists.");
                    }
                }
                else
                {
                    throw new Exception("A valid name is required.");
                }
            }
        }
    }

    private void createTemplate(string baseName, string newName)
    {
        // Unlike rename, a missing base template throws; identical base and new names do nothing.
        if (!baseName.Equals(newName))
        {
            TemplateItem baseTemplate = findTemplate(baseName);
            if (baseTemplate != null)
            {
                newName = getValidFileName(newName);
                if (newName != "")
                {
                    TemplateItem newTemplate = findTemplate(newName);
                    if (newTemplate == null)
                    {
                        // The copy is reopened and saved with Default and ReadOnly cleared, so a
                        // copy of a default or read-only template starts with neither flag.
                        string fileSource = templateFileName(baseName);
                        string fileTarget = templateFileName(newName);
                        File.Copy(fileSource, fileTarget);
                        PaletteTemplate paletteTemplate = PaletteTemplate.LoadFromXmlFile(fileTarget);
                        paletteTemplate.Default = false;
                        paletteTemplate.ReadOnly = false;
                        paletteTemplate.SaveToXmlFile(fileTarget);

                        // The new entry is not flagged Default, which matches the cleared flag in
                        // its file.
                        TemplateItem item = new TemplateItem();
                        item.Name = newName;
                        item.Default = false;
                        item.DataTypeCount = paletteTemplate.PickTypeCount();
                        _templates.Add(item);
                    }
                    else
                    {
                        throw new Exception("A template with the same name already exists.");
                    }
                }
                else
                {
                    throw new Exception("A valid name is required.");
                }
            }
            else
            {
                throw new Exception("The base template does not exist.");
            }
        }
    }

    private void deleteTemplate(string name)
    {
        // Deleting the last template is refused so that a default can still be chosen. Example:
        // with [A, B] and A as default, A is removed from the list first, so _templates[0] is B
        // and B becomes the default before A's file is deleted.
        if (_templates.Count > 1)
        {
            TemplateItem template = findTemplate(name);
            if (template != null)
            {
                _templates.Remove(template);
                if (template.Default)
                {
                    // Find another template and make it the default.
                    setDefault(_templates[0].Name);
                }
                File.Delete(templateFileName(template.Name));
            }
            else
            {
                throw new Exception("Template does not exist.");
            }
        }
        else
        {
            throw new Exception("There must be at least one valid template.");
        }
    }

    /// <summary>
    /// Check if this is a valid name for a new template.
    /// </summary>
    /// <param name="name">Candidate template name.</param>
    /// <remarks>
    /// <para>The template name must not already exist in the template directory, and 
    /// the name must be a valid file name.</para>
    /// </remarks>
    private bool newNameValid(string name)
    {
        // Rejects only a name whose sanitized form matches an existing template, so A/B is refused
        // when AB exists.
        name = getValidFileName(name);
       
        // Does it already exist?
        TemplateItem template = findTemplate(name);
        if (template != null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Check if this is a valid name for a new template.
    /// </summary>
    /// <param name="name">Candidate template name.</param>
    /// <remarks>
    /// <para>The template name must not already exist in the template directory, and 
    /// the name must be a valid file name.</para>
    /// </remarks>
    private bool renameValid(string originalName, string name)
    {
        // Keeping the original name is always valid; a changed name is valid only if its sanitized
        // form is not already taken.
        name = getValidFileName(name);

        if (name != originalName)
        {
            // Does it already exist?
            TemplateItem template = findTemplate(name);
            if (template != null)
            {
                return false;
            }

            return true;
        }
        return true;
    }

    // Load the template if it is available.
    private PaletteTemplate loadTemplate(string name)
    {
        // An unlisted name returns null without touching the disk; otherwise the file is read from
        // wherever templateFileName resolves it.
        TemplateItem template = findTemplate(name);
        if (template != null)
        {
          return PaletteTemplate.LoadFromXmlFile(templateFileName(name));
        }
        return null;
    }

    private void storeTemplate(string name, PaletteTemplate template)
    {
        // An empty name means nothing is selected and the call does nothing; any other unknown
        // name throws.
        if (name == "")
        {
            // There is no currently selected template.
            return;
        }

        TemplateItem templateItem = findTemplate(name);
        if (templateItem != null)
        {
            // The cached pick-type count is refreshed before saving so the list matches the stored
            // template.
            templateItem.DataTypeCount = template.PickTypeCount();

            template.SaveToXmlFile(templateFileName(name));
        }
        else
        {
            throw new Exception("Template does not exist.");
        }
    }

    private static void checkInitialized()
    {
        // One-time setup: the profile path becomes rootPath, then validate scans and prepares the
        // templates. _instance is assigned before validate runs, so if validate throws, later
        // calls find it set and do not retry.
        if (_instance == null)
        {
            IFilePath fp = ServiceContainer.Instance.GetService<IFilePath>();
            var profilePath = fp.ApplicationProfilePath;
            instantiate(profilePath);
            _instance.validate();
        }
    }


    #region Template Upgrade
        /// <summary>
        /// Create a template by merging pick types.
        /// </summary>
        /// <param name="pickSet"></param>
        private PaletteTemplate generatePaletteFromPickSet(ImagePickSet pickSet)
        {
            // Loads the current default template, merges in the pick set's types and then upgrades
            // the result. Returns null when no default is listed; the merged template is returned
            // without being saved.
            TemplateItem templateItem = defaultTemplate();
            if (templateItem != null)
            {
                PaletteTemplate template = loadTemplate(templateItem.Name);
  
                template.UpdateFromPickSet(pickSet);
                template.Upgrade();
                return template;
            }

            return null;
        }

        private PaletteTemplate upgradePickSet(ImagePickSet pickSet)
        {
            // Same merge as generatePaletteFromPickSet but without Upgrade; the result is not
            // stored either.
            TemplateItem templateItem = defaultTemplate();
            if (templateItem != null)
            {
                PaletteTemplate template = loadTemplate(templateItem.Name);
                template.UpdateFromPickSet(pickSet);
                return template;
            }

            return null;
        }
    #endregion

    #region Public TemplateManager Facade over the methods

    public static void CreateTemplate(string baseName, string newName)
    {
        // Each facade method calls checkInitialized first, and the null check that follows guards
        // against there being no instance.
        checkInitialized();
        if (_instance != null)
        {
            _instance.createTemplate(baseName, newName);
        }
    }

    public static void RenameTemplate(string oldName, string newName)
    {
        checkInitialized();
        if (_instance != null)
        {
            _instance.renameTemplate(oldName, newName);
        }
    }

    public static void DeleteTemplate(string name)
    {
        checkInitialized();
        if (_instance != null)
        {
            _instance.deleteTemplate(name);
        }
    }

        public static bool NewNameValid(string name)
        {
            checkInitialized();
            // Returns false rather than throwing when there is no instance.
            return _instance != null && _instance.newNameValid(name);
        }

        public static bool RenameValid(string original, string name)
        {
            checkInitialized();
            return _instance != null && _instance.renameValid(original, name);
        }

        public static void SetDefault(string name)
        {
            checkInitialized();
            if (_instance != null)
            {
                _instance.setDefault(name);
            }
        }

        public static PaletteTemplate LoadTemplate(string name)
        {
            checkInitialized();
            if (_instance != null)
            {
                return _instance.loadTemplate(name);
            }
            return null;
        }

        public static void StoreTemplate(string name, PaletteTemplate template)
        {
            checkInitialized();
            if (_instance != null)
            {
                _instance.storeTemplate(name, template);
            }
        }

        public static PaletteTemplate DefaultTemplate()
        {
            checkInitialized();
            if (_instance != null)
            {
                // Reads the default template's file on each call; returns null when no item
                // matches the default name.
                TemplateItem item = _instance.defaultTemplate();
                if (item != null)
                {
                    return _instance.loadTemplate(item.Name);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns a map from display name to data type for every built-in type whose tool flags
        /// share any flag with tool. Example: PickToolType.Hole matches the seven types given the
        /// breakout flag set, while PickToolType.Parallel matches the planar types. Two types with
        /// the same TypeAsString text would make Add throw.
        /// </summary>
        public static Dictionary<string, DataTypes.DataTypes> GetValidDataTypesForPickTool(PickToolType tool)
        {
            checkInitialized();
            if (_instance != null)
            {
                Dictionary<string, DataTypes.DataTypes> dataTypes = new Dictionary<string, FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes>();

                foreach (KeyValuePair<DataTypes.DataTypes, PickToolType> kvp in _instance.coreDataTypes)
                {
                    if ((kvp.Value & tool) > 0)
                    {
                        dataTypes.Add(DataTypes.PickBase.TypeAsString(kvp.Key), kvp.Key);
                    }
                }
                return dataTypes;
            }
            return null;
        }

    public static bool TemplateExists(string filename)
    {
        checkInitialized();
        string name = Path.GetFileNameWithoutExtension(filename);
        // The folder and extension are stripped before lookup, so C:\x\AB.dtt checks for an item
        // named AB.
        return !(_instance.findTemplate(name) == null);
    }

    public static void ImportTemplate(string filename, string newName)
    {
      checkInitialized();
      // Does nothing if the file is missing or newName is already listed. The import is saved into
      // rootPath with Default and ReadOnly cleared, then registered as non-default, non-read-only
      // and non-system.
      if (File.Exists(filename) && _instance.findTemplate(newName) == null)
      {
        PaletteTemplate paletteTemplate = PaletteTemplate.LoadFromXmlFile(filename);
        paletteTemplate.Default = false;
        paletteTemplate.ReadOnly = false;

        string fileTarget = Path.Combine(_instance.rootPath,string.Format("{0}.dtt",newName));
        paletteTemplate.SaveToXmlFile(fileTarget);
        _instance.AddTemplate(paletteTemplate,newName,false,false,false);
      }
    }

    #region Template Upgrade
    public static PaletteTemplate GeneratePaletteFromPickSet(ImagePickSet pickSet)
    {
        checkInitialized();
        if (_instance != null)
        {
            return _instance.generatePaletteFromPickSet(pickSet);
        }
        return null;
    }

    public static PaletteTemplate UpgradePickSet(ImagePickSet pickSet)
    {
        checkInitialized();
        if (_instance != null)
        {
            return _instance.upgradePickSet(pickSet);
        }
        return null;
    }
    #endregion

    public static List<TemplateItem> Templates
    {
      get
      {
        checkInitialized();
        if (_instance != null)
        {
          // Returns the live list rather than a copy, so changes made by a caller alter the
          // manager's own index.
          return _instance._templates;
        }
        return null;
      }
    }
    #endregion
  }
}
