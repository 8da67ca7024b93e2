/*
 * Gives typed access to bitmaps embedded in the assembly. Every property looks up its own key
 * through one shared ResourceManager, created on first use, and casts the returned object to
 * Bitmap. Culture is passed to each lookup, so setting it once changes which culture every later
 * lookup asks for.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace FENVITEC.IP.Charting.Properties
{
    /// <summary>The part's toolbar pictures, from Properties/Resources.resx.</summary>
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that the same manager serves every
        /// lookup.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// The base name must match the namespace-qualified name of the embedded resources. If the
        /// .resx is moved or renamed without updating this string, lookups fail with a
        /// MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("FENVITEC.IP.Charting.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        /// <summary>
        /// While this is null, lookups use the thread's current UI culture. A culture with no entry
        /// of its own falls back to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The string must match the key in the .resx exactly. GetObject returns null for an
        /// unknown key, and the cast then gives null instead of throwing. An entry that is not a
        /// bitmap fails the cast with an InvalidCastException. Every property below follows this
        /// pattern.
        /// </summary>
        internal static Bitmap Cancel
        {
            get { return (Bitmap)ResourceManager.GetObject("Cancel", Culture); }
        }

        internal static Bitmap Copy
        {
            get { return (Bitmap)ResourceManager.GetObject("Copy", Culture); }
        }

        internal static Bitmap CreateCurve
        {
            get { return (Bitmap)ResourceManager.GetObject("CreateCurve", Culture); }
        }

        internal static Bitmap Edit
        {
            get { return (Bitmap)ResourceManager.GetObject("Edit", Culture); }
        }

        internal static Bitmap EditSettings
        {
            get { return (Bitmap)ResourceManager.GetObject("EditSettings", Culture); }
        }

        internal static Bitmap Help
        {
            get { return (Bitmap)ResourceManager.GetObject("Help", Culture); }
        }

        internal static Bitmap New
        {
            get { return (Bitmap)ResourceManager.GetObject("New", Culture); }
        }

        internal static Bitmap NewOverlay
        {
            get { return (Bitmap)ResourceManager.GetObject("NewOverlay", Culture); }
        }

        internal static Bitmap OpenFormat
        {
            get { return (Bitmap)ResourceManager.GetObject("OpenFormat", Culture); }
        }

        internal static Bitmap OpenOverlay
        {
            get { return (Bitmap)ResourceManager.GetObject("OpenOverlay", Culture); }
        }

        internal static Bitmap Print
        {
            get { return (Bitmap)ResourceManager.GetObject("Print", Culture); }
        }

        internal static Bitmap QuickSettings
        {
            get { return (Bitmap)ResourceManager.GetObject("QuickSettings", Culture); }
        }

        internal static Bitmap Redo
        {
            get { return (Bitmap)ResourceManager.GetObject("Redo", Culture); }
        }

        internal static Bitmap Remove
        {
            get { return (Bitmap)ResourceManager.GetObject("Remove", Culture); }
        }

        internal static Bitmap Reset
        {
            get { return (Bitmap)ResourceManager.GetObject("Reset", Culture); }
        }

        internal static Bitmap Save
        {
            get { return (Bitmap)ResourceManager.GetObject("Save", Culture); }
        }

        internal static Bitmap SaveAsImage
        {
            get { return (Bitmap)ResourceManager.GetObject("SaveAsImage", Culture); }
        }

        internal static Bitmap SaveOverlay
        {
            get { return (Bitmap)ResourceManager.GetObject("SaveOverlay", Culture); }
        }

        internal static Bitmap Start
        {
            get { return (Bitmap)ResourceManager.GetObject("Start", Culture); }
        }

        internal static Bitmap Stop
        {
            get { return (Bitmap)ResourceManager.GetObject("Stop", Culture); }
        }

        internal static Bitmap TernaryOverlay
        {
            get { return (Bitmap)ResourceManager.GetObject("TernaryOverlay", Culture); }
        }

        internal static Bitmap Undo
        {
            get { return (Bitmap)ResourceManager.GetObject("Undo", Culture); }
        }

        /// <summary>
        /// A new picture needs another property of this form whose string matches its key in the
        /// .resx.
        /// </summary>
        internal static Bitmap ZoneEdit
        {
            get { return (Bitmap)ResourceManager.GetObject("ZoneEdit", Culture); }
        }
    }
}
