/*
 * Holds the palette for a three-dimensional view: the palette file name, an untouched copy of the
 * loaded values, and two lists of intersection points kept within 0 to 255. Fixup attaches the
 * parent ThreeDimensionalViewSettings, normalises both lists and then calls RetrievePalette. That
 * call reads the file relative to the parent's RootPath into the inherited Palette and, when an
 * update callback is set, passes the object to it. Changing the file name, lists or palette marks
 * the object dirty, and a new file name makes the next retrieval reread the file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Charting;

namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
    [Serializable]
    public class ThreeDimensionalViewPaletteSettings : PaletteSettings
    {
        public delegate void RefreshThreeDimensionalView();

        public delegate void RefreshPalettePicker();

        public delegate void ShowDefinePaletteForm(
            ref ThreeDimensionalViewPaletteSettings settings,
            RefreshThreeDimensionalView refreshThreeDimensionalView);

        public delegate void ShowModifyPaletteForm(
            ref ThreeDimensionalViewPaletteSettings settings,
            RefreshThreeDimensionalView refreshThreeDimensionalView,
            RefreshPalettePicker refreshPalettePicker);

        public delegate void UpdateSettingsWithModifiedPalette(
            ThreeDimensionalViewPaletteSettings settings);

        /// <summary>
        /// Inclusive range that ValidateIntersectionValues keeps, and its fallback pair when too
        /// few values survive.
        /// </summary>
        private const int minimumIntersectionValue = 0;
        private const int maximumIntersectionValue = 255;
        private ThreeDimensionalViewSettings settings;
        private bool paletteLoaded;
        /// <summary>
        /// Resolved against the parent settings' RootPath when loaded.
        /// </summary>
        private string fileName = "Earth.pal";
        private int[] unmodifiedPalette = new int[256];
        private ShowDefinePaletteForm defineForm;
        private ShowModifyPaletteForm modifyForm;
        private UpdateSettingsWithModifiedPalette updatePalette;
        private List<int> intersectionXValues = new List<int>();
        private List<int> intersectionYValues = new List<int>();
        private bool dirty = false;

        public ThreeDimensionalViewPaletteSettings()
        {
            ClipMin = 0; ClipMax = 0;
        }

        [XmlIgnore]
        public bool PaletteLoaded
        {
            get { return paletteLoaded; }
        }

        [XmlIgnore]
        public ThreeDimensionalViewSettings Settings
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

        /// <summary>
        /// Counts X entries other than -1.
        /// </summary>
        [XmlIgnore]
        public int NumberOfIntersectionPoints
        {
            get
            {
                int counter = 0;
                foreach (int value in intersectionXValues)
                    if (value != -1)
                        counter++;
                return counter;
            }
        }

        public List<int> IntersectionXValues
        {
            get { return intersectionXValues; }
            set
            {
                // The comparison is by list reference, so any new list instance marks the object
                // dirty and is replaced by a filtered copy.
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
                // Clearing paletteLoaded makes the next RetrievePalette read the new file even
                // when an update callback is set.
                if (value != fileName)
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
                // Compared by reference; assigning a new array counts as a loaded palette.
                if (unmodifiedPalette != value)
                {
                    paletteLoaded = true;
                    dirty = true;
                    unmodifiedPalette = value;
                }
            }
        }

        /// <summary>
        /// Drops values outside 0 to 255 and, if fewer than two remain, falls back to [0, 255]. For
        /// example, [-5, 128, 300] keeps only 128, so the result is [0, 255]; a null list gives the
        /// same pair.
        /// </summary>
        private List<int> ValidateIntersectionValues(
            List<int> intersectionValues)
        {
            List<int> validatedIntersectionValues = new List<int>();
            if (intersectionValues != null)
            {
                foreach (int intersectionValue in intersectionValues)
                {
                    if (intersectionValue >= minimumIntersectionValue &&
                        intersectionValue <= maximumIntersectionValue)
                        validatedIntersectionValues.Add(intersectionValue);
                }
            }
            if (validatedIntersectionValues.Count < 2)
            {
                validatedIntersectionValues.Clear();
                validatedIntersectionValues.Add(
                    minimumIntersectionValue);
                validatedIntersectionValues.Add(
                    maximumIntersectionValue);
            }
            return validatedIntersectionValues;
        }

        private void LoadPaletteFromFile(string fileName)
        {
            string palFilename = System.IO.Path.Combine(settings.RootPath, fileName);
            Palette = PaletteHelper.GetPaletteValuesFromFile(palFilename, false);
            // The clone holds its own copy of the int values, so later edits to Palette leave
            // UnmodifiedPalette intact. Going through the setter also sets paletteLoaded and
            // Dirty.
            UnmodifiedPalette = (int[])Palette.Clone();
        }

        /// <summary>
        /// When an update callback is set, the file is read only if no palette from it is held yet, and the
        /// callback then applies the edits. Without a callback, the file is always reloaded.
        /// </summary>
        public void RetrievePalette()
        {
            if (updatePalette != null)
            {
                // A held copy that PaletteHelper reports as null is reread as well.
                if (!paletteLoaded || PaletteHelper.IsPaletteNull(unmodifiedPalette))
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

        /// <summary>
        /// Order matters here: settings must be attached before RetrievePalette, because the file
        /// path comes from its RootPath. Both lists are normalised before the update callback can
        /// see them.
        /// </summary>
        internal void Fixup(ThreeDimensionalViewSettings settings)
        {
            this.settings = settings;
            intersectionXValues = ValidateIntersectionValues(intersectionXValues);
            intersectionYValues = ValidateIntersectionValues(intersectionYValues);
            RetrievePalette();
            dirty = true;
        }
    }
}
