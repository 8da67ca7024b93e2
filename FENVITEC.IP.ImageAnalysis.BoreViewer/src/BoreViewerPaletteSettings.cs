/*
 * Keeps the bore viewer's palette choice: the palette file name, the palette loaded from it, and
 * two lists of intersection points limited to 0–255. Fixup attaches the owning BoreViewerSettings,
 * sanitizes both lists, then calls RetrievePalette, which reads the file under the settings'
 * RootPath into Palette and a cloned UnmodifiedPalette. When an UpdatePalette callback is set, the
 * file is read only if no palette is held, and this object is then handed to the callback. Setters
 * raise the dirty flag on any change, and Fixup raises it too.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using FENVITEC.IP.Charting;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    public class BoreViewerPaletteSettings : PaletteSettings
    {
        public delegate void RefreshBoreViewer();
        public delegate void RefreshPalettePicker();
        /// <summary>
        /// settings is passed by ref, so the handler can replace the instance held by the caller.
        /// </summary>
        public delegate void ShowDefinePaletteForm(ref BoreViewerPaletteSettings settings, RefreshBoreViewer refreshBoreViewer);
        public delegate void ShowModifyPaletteForm(ref BoreViewerPaletteSettings settings, RefreshBoreViewer refreshBoreViewer, RefreshPalettePicker refreshPalettePicker);
        public delegate void UpdateSettingsWithModifiedPalette(BoreViewerPaletteSettings settings);
        /// <summary>
        /// Inclusive bounds for intersection values. ValidateIntersectionValues drops anything
        /// outside them and uses them as the fallback pair.
        /// </summary>
        private const int minimumIntersectionValue = 0;
        private const int maximumIntersectionValue = 255;
        private BoreViewerSettings settings;
        private string fileName = "Earth.pal";
        /// <summary>
        /// Set only through the UnmodifiedPalette setter, and cleared when FileName changes.
        /// </summary>
        private bool paletteLoaded = false;
        private int[] unmodifiedPalette = new int[256];
        private List<int> intersectionXValues= new List<int>();
        private List<int> intersectionYValues= new List<int>();
        private ShowDefinePaletteForm defineForm;
        private ShowModifyPaletteForm modifyForm;
        private UpdateSettingsWithModifiedPalette updatePalette;
        private bool dirty = false;

        public BoreViewerPaletteSettings()
        {
            this.ClipMin = 0.0f;
            this.ClipMax = 0.0f;
        }

        [XmlIgnore]
        public bool PaletteLoaded
        {
            get { return paletteLoaded; }
        }

        [XmlIgnore]
        public BoreViewerSettings Settings 
        { 
            get { return settings; } 
        }

        [XmlIgnore]
        public UpdateSettingsWithModifiedPalette UpdatePalette
        {
            get { return updatePalette; }
            set { updatePalette = value; }
        }

        [XmlIgnore]
        public ShowDefinePaletteForm DefinePaletteForm
        {
            get { return defineForm; }
            set { defineForm = value; }
        }

        [XmlIgnore]
        public ShowModifyPaletteForm ModifyPaletteForm
        {
            get { return modifyForm; }
            set { modifyForm = value; }
        }

        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        [XmlIgnore]
        public int NumberOfIntersectionPoints
        {
            get
            {
                // Counts X entries other than -1; the Y list is not consulted. Lists set through
                // the setters or Fixup hold only values from 0 to 255.
                int cnt = 0;
                // XmlSerializer makes a Count + 1 entry in list... this enables us to only save what we need moving forward
                foreach (int gp in this.intersectionXValues)
                {
                    if (gp != -1)
                    {
                        cnt++;
                    }
                }
                return cnt;
            }
        }

        public List<int> IntersectionXValues
        {
            get { return intersectionXValues; }
            set
            {
                // Compares references, so assigning the same list object does nothing. Any new
                // list, even with equal contents, marks dirty and is replaced by a validated copy.
                if (intersectionXValues != value)
                {
                    dirty = true;
                    intersectionXValues = ValidateIntersectionValues(value);
                }
            }
        }

        public List<int> IntersectionYValues
        {
            get { return intersectionYValues; }
            set
            {
                if (intersectionYValues != value)
                {
                    dirty = true;
                    intersectionYValues = ValidateIntersectionValues(value);
                }
            }
        }

        public string FileName
        {
            get { return fileName; }
            set 
            { 
                // Changing the name marks the palette unloaded but does not reload it;
                // RetrievePalette or Fixup must run to read the new file.
                if(value != fileName)
                {
                    fileName = value;
                    dirty = true;
                    paletteLoaded = false;
                }
            }
        }

        public int[] UnmodifiedPalette
        {
            get { return unmodifiedPalette; }
            set 
            { 
                // Any new array reference counts as a load, so LoadPaletteFromFile always sets
                // paletteLoaded and dirty through here.
                if(unmodifiedPalette != value)
                {
                    paletteLoaded = true;
                    dirty = true;
                    unmodifiedPalette = value;
                }
            }
        }

        private List<int> ValidateIntersectionValues(List<int> intersectionValues)
        {
            // Keeps values from 0 to 255 in their original order and drops the rest; if fewer than
            // two survive, the result becomes the pair 0 and 255. Example: {10, 300, 20} gives
            // {10, 20}, while {-1, 128} or null gives {0, 255}. X and Y are validated separately,
            // so their counts can differ.
            List<int> validatedIntersectionValues = new List<int>();
            if (intersectionValues != null)
            {
                foreach (int intersectionValue in intersectionValues)
                {
                    if (intersectionValue >= minimumIntersectionValue && intersectionValue <= maximumIntersectionValue)
                    {
                        validatedIntersectionValues.Add(intersectionValue);
                    }
                }
            }
            if (validatedIntersectionValues.Count < 2)
            {
                validatedIntersectionValues.Clear();
                validatedIntersectionValues.Add(minimumIntersectionValue);
                validatedIntersectionValues.Add(maximumIntersectionValue);
            }
            return validatedIntersectionValues;
        }

        private void LoadPaletteFromFile(string fileName)
        {
            // Needs settings attached for RootPath. UnmodifiedPalette receives a clone, so later
            // edits to Palette leave the unmodified copy intact.
            string fullPath = System.IO.Path.Combine(this.settings.RootPath, fileName);
            this.Palette = PaletteHelper.GetPaletteValuesFromFile(fullPath, false);
            UnmodifiedPalette = this.Palette.Clone() as int[];
        }

        public void RetrievePalette()
        {
            if (updatePalette != null)
            {
                // With a callback, a palette already held is passed on without rereading the file;
                // without a callback, the file is read on every call.
                if (PaletteHelper.IsPaletteNull(this.unmodifiedPalette))
                {
                    LoadPaletteFromFile(fileName);
                }
                updatePalette(this);
            }
            else
            {
                LoadPaletteFromFile(fileName);
            }
        }

        internal void Fixup(BoreViewerSettings settings)
        {
            // settings must be attached first because loading combines its RootPath with the file
            // name. dirty is set last, so it stays raised after loading.
            this.settings = settings;
            intersectionXValues = ValidateIntersectionValues(intersectionXValues);
            intersectionYValues = ValidateIntersectionValues(intersectionYValues);
            RetrievePalette();
            this.dirty = true;
        }
    }
}
