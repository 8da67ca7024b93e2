/*
 * Builds, repairs and saves the rendering preferences of a well diagram, with the config settings
 * service as the store for system-wide defaults. Callers get preferences through
 * GetRenderingPreferencesForDiagram, which either fills the gaps in the diagram's own preferences
 * or creates a fresh set and attaches it to the diagram. CreateDefaultRenderingPreferences builds
 * a fresh set whose values are all read from config. SaveRenderingPreferencesAsSystemDefaults
 * writes a set back under the same keys, so later default sets reproduce it. A colour can be
 * stored either as a signed 32-bit ARGB integer or as text such as "A=255, R=123, G=21, B=46", and
 * each read falls back to a built-in default when the setting is absent or can't be parsed.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.Services;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

    /// <summary>
    /// Stateless: every member is static, the only fields are constants and a read-only table, and
    /// all persisted state lives in the config settings service, which each helper looks up again
    /// on every call.
    /// </summary>
    public static class WellDiagramRenderingPreferencesFactory
    {
        /// <summary>
        /// Built-in fallback colours, keyed by the same config keys used for reading and writing.
        /// GetColourFromConfig is the only reader, and only when the stored value can't be parsed.
        /// The const keys can be used here although they are declared further down, because
        /// constants are compile-time values. The two size-text backgrounds use alpha 200 and are
        /// partly transparent; every other entry is opaque.
        /// </summary>
        private static readonly Dictionary<string, Color> DefaultColours = new Dictionary<string, Color>
        {
            { BorderColourKey,                Color.FromArgb(33, 33, 33) },
            { PipeOuterColourKey,             Color.FromArgb(55, 71, 89) },
            { PipeInnerColourKey,             Color.FromArgb(97, 126, 158) },
            { TubeOuterColourKey,             Color.FromArgb(55, 57, 59) },
            { TubeInnerColourKey,             Color.FromArgb(172, 193, 220) },
            { PipeCasingBaseColourKey,        Color.FromArgb(35, 46, 56) },
            { PipeCasingStripeColourKey,      Color.FromArgb(108, 126, 153) },
            { TubeCasingBaseColourKey,        Color.FromArgb(118, 126, 143) },
            { TubeCasingStripeColourKey,      Color.FromArgb(54, 54, 54) },
            { PipeSizeTextBackgroundColourKey,Color.FromArgb(200, 35, 46, 56) },
            { PipeSizeTextColourKey,          Color.FromArgb(233, 233, 233) },
            { PipeSizeTextOverlapColourKey,   Color.FromArgb(33, 33, 33) },
            { TubeSizeTextBackgroundColourKey,Color.FromArgb(200, 114, 125, 140) },    
            { TubeSizeTextColourKey,          Color.FromArgb(255, 255, 255) },
            { TubeSizeTextOverlapColourKey,   Color.FromArgb(233, 233, 233) },
            { PerforationInnerColourKey,      Color.FromArgb(255, 255, 255) },
            { CollarBaseColourKey,            Color.FromArgb(255, 223, 0) },
            { CollarStripeColourKey,          Color.FromArgb(212, 175, 55) },
            { FormationOuterColourKey,        Color.FromArgb(139, 69, 19) },
            { FormationInnerColourKey,        Color.FromArgb(244, 164, 96) },
        };

        #region Setting Keys

        /// <summary>
        /// The colour keys name config settings and also index DefaultColours. Renaming one orphans
        /// any value already saved under the old name, and that colour then silently falls back to
        /// its built-in default.
        /// </summary>
        private const string BorderColourKey = "WellDiagramBorderColour";

        private const string PipeOuterColourKey = "WellDiagramPipeOuterColour";

        private const string PipeInnerColourKey = "WellDiagramPipeInnerColour";

        private const string TubeOuterColourKey = "WellDiagramTubeOuterColour";

        private const string TubeInnerColourKey = "WellDiagramTubeInnerColour";

        private const string PipeCasingBaseColourKey = "WellDiagramPipeCasingBaseColour";

        private const string PipeCasingStripeColourKey = "WellDiagramPipeCasingStripeColour";

        private const string TubeCasingBaseColourKey = "WellDiagramTubeCasingBaseColour";

        private const string TubeCasingStripeColourKey = "WellDiagramTubeCasingStripeColour";

        private const string PipeSizeTextBackgroundColourKey = "WellDiagramPipeSizeTextBackgroundColour";

        private const string PipeSizeTextColourKey = "WellDiagramPipeSizeTextColour";

        private const string PipeSizeTextOverlapColourKey = "WellDiagramPipeSizeTextOverlapColour";

        private const string TubeSizeTextBackgroundColourKey = "WellDiagramTubeSizeTextBackgroundColour";

        private const string TubeSizeTextColourKey = "WellDiagramTubeSizeTextColour";

        private const string TubeSizeTextOverlapColourKey = "WellDiagramTubeSizeTextOverlapColour";

        private const string PerforationInnerColourKey = "WellDiagramPerforationInnerColour";

        private const string CollarBaseColourKey = "WellDiagramCollarBaseColour";

        private const string CollarStripeColourKey = "WellDiagramCollarStripeColour";

        private const string FormationOuterColourKey = "WellDiagramFormationOuterColour";

        private const string FormationInnerColourKey = "WellDiagramFormationInnerColour";

        /// <summary>
        /// The non-colour keys below have no entry in DefaultColours; their defaults are passed
        /// explicitly at each read in Fixup.
        /// </summary>
        private const string IncludeDepthInLabelsKey = "IncludeDepthInLabels";

        private const string LabelAbbreviationStyleKey = "LabelAbbreviationStyle";

        private const string LabelAlignmentKey = "LabelAlignment";

        private const string LabelFontSizePixelsKey = "WellDiagramLabelFontSizePixels";

        private const string TubeHatchStyleKey = "WellDiagramTubeHatchStyle";

        private const string PipeHatchStyleKey = "WellDiagramPipeHatchStyle";

        private const string CollarHatchStyleKey = "WellDiagramCollarHatchStyle";
        #region Default values for hatching

        /// <summary>
        /// Used only when the config value is missing or names no defined HatchStyle; see
        /// GetHatchStyleFromConfig.
        /// </summary>
        private const HatchStyle DefaultTubeHatchStyle = HatchStyle.Percent20;

        private const HatchStyle DefaultPipeHatchStyle = HatchStyle.BackwardDiagonal;

        private const HatchStyle DefaultCollarHatchStyle = HatchStyle.LightHorizontal;

        #endregion

        private const string PerforationSymbolTypeKey = "WellDiagramPerforationSymbol";

        /// <summary>
        /// Default for the perforation symbol, used when the setting is empty or Enum.Parse rejects
        /// it.
        /// </summary>
        private const PerforationSymbolType DefaultPerforationSymbol = PerforationSymbolType.Star5Point;

        /// <summary>
        /// Fallback font size when the config setting isn't an integer. A stored 0 also marks an
        /// unset size on existing preferences; see Fixup.
        /// </summary>
        private const int DefaultLabelFontSizePixels = 11;

        /// <summary>
        /// Alpha assumed when a colour string has no A component. It doubles as the inclusive upper
        /// bound (255) that ReadColorComponentFromString accepts for any component.
        /// </summary>
        internal const int ParseARGBValuesFromStringDefaultA = 255;

        /// <summary>
        /// int.MinValue is a sentinel meaning "component not found or invalid", since a real colour
        /// component is always between 0 and 255. Callers compare against it to tell whether
        /// parsing succeeded.
        /// </summary>
        internal const int ParseARGBValuesFromStringDefaultR = int.MinValue;

        internal const int ParseARGBValuesFromStringDefaultG = int.MinValue;

        internal const int ParseARGBValuesFromStringDefaultB = int.MinValue;

        #endregion

        /// <summary>
        /// Mutates and returns the diagram's own instance when it has one, so the caller and the
        /// diagram share one object. Otherwise it stores a new default set on the diagram, and
        /// later calls take the first branch.
        /// </summary>
        public static IWellDiagramRenderingPreferences GetRenderingPreferencesForDiagram(IWellDiagram diagram)
        {
            if ( diagram.RenderingPreferences != null)
            {
                // overwriteExistingValues false means only gaps are filled: empty colours and a
                // zero font size. Hatch styles, symbol, label flags and enums keep whatever the
                // diagram already holds.
                Fixup(diagram.RenderingPreferences, false);
                return diagram.RenderingPreferences;
            }

            IWellDiagramRenderingPreferences defaultPreferences = CreateDefaultRenderingPreferences();
            diagram.RenderingPreferences = defaultPreferences;
            return defaultPreferences;
        }

        /// <summary>
        /// Resolves the concrete preferences type by assembly-qualified name at run time, so the
        /// data assembly has to be loadable when this runs. The result has every property at its
        /// type default, such as Color.Empty and 0, and no config has been applied yet.
        /// </summary>
        internal static IWellDiagramRenderingPreferences CreateEmptyRenderingPreferences()
        {
            var preferences = Activator.CreateInstance(Type.GetType("PRIRORA.Common.WellDiagrams.Data.WellDiagramRenderingPreferences, PRIRORA.Common.WellDiagrams.Data")) as IWellDiagramRenderingPreferences;
            return preferences;
        }

        /// <summary>
        /// Because the overwrite flag is true, every value comes from config or from the built-in
        /// defaults, whatever the empty instance held.
        /// </summary>
        public static IWellDiagramRenderingPreferences CreateDefaultRenderingPreferences()
        {
            var preferences = CreateEmptyRenderingPreferences();

            Fixup(preferences, true);

            return preferences;
        }

        /// <summary>
        /// Order of steps doesn't matter: each property is handled on its own. Colours go through
        /// the per-colour overload, the font size uses 0 as its "unset" marker, and the remaining
        /// settings are reloaded only on a full overwrite.
        /// </summary>
        private static void Fixup(IWellDiagramRenderingPreferences preferences, bool overwriteExistingValues)
        {
            preferences.BorderColour = Fixup(BorderColourKey, preferences.BorderColour, overwriteExistingValues);
            preferences.PipeOuterColour = Fixup(PipeOuterColourKey, preferences.PipeOuterColour, overwriteExistingValues);
            preferences.PipeInnerColour = Fixup(PipeInnerColourKey, preferences.PipeInnerColour, overwriteExistingValues);
            preferences.TubeOuterColour = Fixup(TubeOuterColourKey, preferences.TubeOuterColour, overwriteExistingValues);
            preferences.TubeInnerColour = Fixup(TubeInnerColourKey, preferences.TubeInnerColour, overwriteExistingValues);
            preferences.PipeCasingBaseColour = Fixup(PipeCasingBaseColourKey, preferences.PipeCasingBaseColour, overwriteExistingValues);
            preferences.PipeCasingStripeColour = Fixup(PipeCasingStripeColourKey, preferences.PipeCasingStripeColour, overwriteExistingValues);
            preferences.TubeCasingBaseColour = Fixup(TubeCasingBaseColourKey, preferences.TubeCasingBaseColour, overwriteExistingValues);
            preferences.TubeCasingStripeColour = Fixup(TubeCasingStripeColourKey, preferences.TubeCasingStripeColour, overwriteExistingValues);
            preferences.PipeSizeTextBackgroundColour = Fixup(PipeSizeTextBackgroundColourKey, preferences.PipeSizeTextBackgroundColour, overwriteExistingValues);
            preferences.PipeSizeTextColour = Fixup(PipeSizeTextColourKey, preferences.PipeSizeTextColour, overwriteExistingValues);
            preferences.PipeSizeTextOverlapColour = Fixup(PipeSizeTextOverlapColourKey, preferences.PipeSizeTextOverlapColour, overwriteExistingValues);
            preferences.TubeSizeTextBackgroundColour = Fixup(TubeSizeTextBackgroundColourKey, preferences.TubeSizeTextBackgroundColour, overwriteExistingValues);
            preferences.TubeSizeTextColour = Fixup(TubeSizeTextColourKey, preferences.TubeSizeTextColour, overwriteExistingValues);
            preferences.TubeSizeTextOverlapColour = Fixup(TubeSizeTextOverlapColourKey, preferences.TubeSizeTextOverlapColour, overwriteExistingValues);
            // The PerforationColour property is stored under the key for the perforation inner
            // colour, and SaveRenderingPreferencesAsSystemDefaults uses the same pairing.
            preferences.PerforationColour = Fixup(PerforationInnerColourKey, preferences.PerforationColour, overwriteExistingValues);
            preferences.CollarBaseColour = Fixup(CollarBaseColourKey, preferences.CollarBaseColour, overwriteExistingValues);
            preferences.CollarStripeColour = Fixup(CollarStripeColourKey, preferences.CollarStripeColour, overwriteExistingValues);

            preferences.FormationOuterColour = Fixup(FormationOuterColourKey, preferences.FormationOuterColour, overwriteExistingValues);
            preferences.FormationInnerColour = Fixup(FormationInnerColourKey, preferences.FormationInnerColour, overwriteExistingValues);

            // A font size of 0 counts as missing, so an existing set with 0 picks up the
            // configured or default size. A saved non-zero size survives a non-overwriting fixup.
            if ( overwriteExistingValues || preferences.LabelFontSizePixels == 0 )
            {
                preferences.LabelFontSizePixels = GetIntegerFromConfig(LabelFontSizePixelsKey, DefaultLabelFontSizePixels);
            }

            // These settings have no "unset" marker on the preferences object, so they can't be
            // told apart from deliberate choices. They are only reloaded when the whole set is
            // rebuilt from config.
            if ( overwriteExistingValues )
            {
                preferences.TubeHatchStyle = GetHatchStyleFromConfig(TubeHatchStyleKey, DefaultTubeHatchStyle);
                preferences.PipeHatchStyle = GetHatchStyleFromConfig(PipeHatchStyleKey, DefaultPipeHatchStyle);
                preferences.CollarHatchStyle = GetHatchStyleFromConfig(CollarHatchStyleKey, DefaultCollarHatchStyle);
                preferences.PerforationSymbol = GetSymbolFromConfig(PerforationSymbolTypeKey, DefaultPerforationSymbol);
                preferences.IncludeDepthInLabels = GetBooleanFromConfig(IncludeDepthInLabelsKey, false);
                preferences.LabelAbbreviationStyle = GetEnumFromConfig(LabelAbbreviationStyleKey, AbbreviationStyle.Small);
                preferences.LabelAlignment = GetEnumFromConfig(LabelAlignmentKey, LabelAlignment.Left);
            }
        }

        /// <summary>
        /// Doesn't try to fix up any of actual colour names or HatchStyles
        /// in preferences instance.
        /// </summary>
        private static Color Fixup(string key, Color existingColour, bool overwriteExistingValue)
        {
            // Color.IsEmpty is true only for Color.Empty, so an explicitly chosen colour, even
            // transparent black, is kept when not overwriting. For example, an existing
            // Color.Empty border with no stored setting becomes the built-in (33, 33, 33).
            if ( overwriteExistingValue || existingColour.IsEmpty) 
            {
                return GetColourFromConfig(key);
            }
            return existingColour;
        }

        /// <summary>
        /// Writes every preference under its config key, making these values what
        /// CreateDefaultRenderingPreferences returns afterwards. Colour values keep the format each
        /// key already uses in config; see SetColourInConfig.
        /// </summary>
        public static void SaveRenderingPreferencesAsSystemDefaults(IWellDiagramRenderingPreferences renderingPreferences)
        {
            SetColourInConfig(BorderColourKey, renderingPreferences.BorderColour);
            SetColourInConfig(PipeOuterColourKey, renderingPreferences.PipeOuterColour);
            SetColourInConfig(PipeInnerColourKey, renderingPreferences.PipeInnerColour);
            SetColourInConfig(TubeOuterColourKey, renderingPreferences.TubeOuterColour);
            SetColourInConfig(TubeInnerColourKey, renderingPreferences.TubeInnerColour);
            SetColourInConfig(PipeCasingBaseColourKey, renderingPreferences.PipeCasingBaseColour);
            SetColourInConfig(PipeCasingStripeColourKey, renderingPreferences.PipeCasingStripeColour);
            SetColourInConfig(TubeCasingBaseColourKey, renderingPreferences.TubeCasingBaseColour);
            SetColourInConfig(TubeCasingStripeColourKey, renderingPreferences.TubeCasingStripeColour);
            SetColourInConfig(PipeSizeTextBackgroundColourKey, renderingPreferences.PipeSizeTextBackgroundColour);
            SetColourInConfig(PipeSizeTextColourKey, renderingPreferences.PipeSizeTextColour);
            SetColourInConfig(PipeSizeTextOverlapColourKey, renderingPreferences.PipeSizeTextOverlapColour);
            SetColourInConfig(TubeSizeTextBackgroundColourKey, renderingPreferences.TubeSizeTextBackgroundColour);
            SetColourInConfig(TubeSizeTextColourKey, renderingPreferences.TubeSizeTextColour);
            SetColourInConfig(TubeSizeTextOverlapColourKey, renderingPreferences.TubeSizeTextOverlapColour);
            SetColourInConfig(CollarBaseColourKey, renderingPreferences.CollarBaseColour);
            SetColourInConfig(CollarStripeColourKey, renderingPreferences.CollarStripeColour);
            SetColourInConfig(PerforationInnerColourKey, renderingPreferences.PerforationColour);
            SetHatchStyleInConfig(TubeHatchStyleKey, renderingPreferences.TubeHatchStyle);
            SetHatchStyleInConfig(PipeHatchStyleKey, renderingPreferences.PipeHatchStyle);
            SetHatchStyleInConfig(CollarHatchStyleKey, renderingPreferences.CollarHatchStyle);
            SetPerforationSymbolInConfig(PerforationSymbolTypeKey, renderingPreferences.PerforationSymbol);
            
            SetColourInConfig(FormationOuterColourKey, renderingPreferences.FormationOuterColour);
            SetColourInConfig(FormationInnerColourKey, renderingPreferences.FormationInnerColour);

            SetBooleanInConfig(IncludeDepthInLabelsKey, renderingPreferences.IncludeDepthInLabels);
            SetEnumInConfig(LabelAbbreviationStyleKey, renderingPreferences.LabelAbbreviationStyle);
            SetEnumInConfig(LabelAlignmentKey, renderingPreferences.LabelAlignment);

            SetIntegerInConfig(LabelFontSizePixelsKey, renderingPreferences.LabelFontSizePixels);
        }

        #region private helpers

        /// <summary>
        /// Empty or null text returns the default without parsing. Enum.Parse ignores case here and
        /// also accepts numeric text, including numbers that match no named member. Any exception
        /// it throws is swallowed in favour of the default.
        /// </summary>
        private static PerforationSymbolType GetSymbolFromConfig(string key, PerforationSymbolType defaultValue)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            string valueString = service.ReadSetting(key);
            if (string.IsNullOrEmpty(valueString))
            {
                return defaultValue;
            }

            PerforationSymbolType symbol;
            try
            {
                symbol = (PerforationSymbolType)Enum.Parse(typeof (PerforationSymbolType), valueString, true);
            }
            catch
            {
                symbol = defaultValue;
            }
                  
            return symbol;
        }

        /// <summary>
        /// Stores the member name, which GetSymbolFromConfig parses back case-insensitively.
        /// </summary>
        private static void SetPerforationSymbolInConfig(string key, PerforationSymbolType symbol)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            service.WriteSetting(key, symbol.ToString());
        }

        /// <summary>
        /// Falls back to the built-in default colour for the key, or Color.Empty if there is none.
        /// </summary>
        private static Color GetColourFromConfig(string key)
        {
            // Tries three sources in turn: the setting as a plain integer, then as "A=.., R=..,
            // G=.., B=.." text, then the built-in table. Example: "-16777216" yields opaque black
            // through Color.FromArgb(int), and "R=10, G=20, B=30" yields (255, 10, 20, 30) with
            // the default alpha.
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            string value = service.ReadSetting(key);
            int rawValueFromString;
            // int.TryParse returns false for null, so a missing setting drops to the text branch,
            // where the null check then skips it.
            bool isInt = int.TryParse(value, out rawValueFromString);

            if (isInt)
            {
                return Color.FromArgb(rawValueFromString);
            }
            else if ( value != null )
            {
                int colorComponentA, colorComponentR, colorComponentG, colorComponentB;
                ParseARGBValuesFromString(value, out colorComponentA, out colorComponentR, out colorComponentG, out colorComponentB);

                // Use MinValue as the default
                if ( colorComponentR != int.MinValue && colorComponentG != int.MinValue && colorComponentB != int.MinValue)
                {
                    return Color.FromArgb(colorComponentA, colorComponentR, colorComponentG, colorComponentB);
                }
            }

            // Non-colour keys, or any key not in the table, give Color.Empty. Fixup would then
            // leave the property empty, and it is retried on the next non-overwriting fixup.
            if (!DefaultColours.ContainsKey(key))
            {
                return Color.Empty;
            }
            return DefaultColours[key];
        }

        private static void SetColourInConfig(string key, Color color)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            // The current stored value is read only to learn which format this key already uses,
            // so a saved value keeps its existing representation.
            string value = service.ReadSetting(key);
            int dummy;
            bool isInt = int.TryParse(value, out dummy);

            // An integer setting is rewritten as Color.ToArgb(), the signed 32-bit form that
            // GetColourFromConfig reads back through Color.FromArgb(int).
            if (isInt)
            {
                var configuration = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
                configuration.WriteSetting(key, color.ToArgb().ToString());
            }
            else
            {
                // A missing or non-integer setting is written in the component text form. For
                // example, opaque red becomes "A=255, R=255, G=0, B=0", which
                // ParseARGBValuesFromString reads back.
                string newValue = String.Format("A={0}, R={1}, G={2}, B={3}", color.A, color.R, color.G, color.B);
                service.WriteSetting(key, newValue);
            }            
        }

        /// <summary>
        /// Reports failure through the sentinel rather than a return value: on success R, G and B
        /// are each between 0 and 255, and on failure all three are int.MinValue and A is 255.
        /// Fewer than three comma-separated parts fail at once; for example "R=1, G=2" leaves every
        /// component at the sentinel.
        /// </summary>
        internal static void ParseARGBValuesFromString(string value, out int a, out int r, out int g, out int b)
        {
            // the normal values we store are in the form A=255, R=123, G=21, B=46 
            a = ParseARGBValuesFromStringDefaultA;
            r = int.MinValue;
            g = int.MinValue;
            b = int.MinValue;

            string[] components = value.Split(',');
            if (components.Length >= 3)
            {
                foreach (string component in components)
                {
                    // A trimmed part shorter than three characters, such as "R=", can't hold a
                    // letter, "=" and a digit, so it is skipped.
                    if (component.Trim().Length >= 3)
                    {
                        // Only the first letter is matched, case-insensitively, so a part
                        // beginning with a, r, g or b counts as that component. Parts with any
                        // other first letter are ignored, and a later duplicate overwrites an
                        // earlier one.
                        switch (component.Trim().Substring(0, 1).ToLower())
                        {
                            case "a":
                                a = ReadColorComponentFromString(component, a);
                                break;

                            case "r":
                                r = ReadColorComponentFromString(component, r);
                                break;

                            case "g":
                                g = ReadColorComponentFromString(component, g);
                                break;

                            case "b":
                                b = ReadColorComponentFromString(component, b);
                                break;
                        }
                    }
                }
            }

            // If we don't get any R,G or B values, we give up
            if (r == int.MinValue || g == int.MinValue || b == int.MinValue)
            {
                a = ParseARGBValuesFromStringDefaultA;
                r = int.MinValue;
                g = int.MinValue;
                b = int.MinValue;
            }
        }

        /// <summary>
        /// Needs exactly one "=" in the part. The text after it must be an integer from 0 to 255
        /// once trimmed; otherwise the caller's current value, the sentinel or the alpha default,
        /// is kept. For example, " G = 21" gives 21, and "G=21=5" keeps the default.
        /// </summary>
        internal static int ReadColorComponentFromString(string value, int defaultValue)
        {
            string[] splitEquals = value.Split('=');
            if (splitEquals.Length == 2)
            {
                // We can parse from the second of those components if it is numeric.
                int componentValue = 0;

                if (int.TryParse(splitEquals[1].Trim(), out componentValue) &&
                    componentValue >= 0 && componentValue <= ParseARGBValuesFromStringDefaultA)
                {
                    return componentValue;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// A missing setting, or text that TryParseHatchStyle rejects, gives the default. The null
        /// check is needed because TryParseHatchStyle trims its input without guarding against
        /// null.
        /// </summary>
        private static HatchStyle GetHatchStyleFromConfig(string key, HatchStyle defaultValue)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            string value = service.ReadSetting(key);
            HatchStyle hatchStyle;
            if (value != null && TryParseHatchStyle(value, out hatchStyle))
            {
                return hatchStyle;
            }
            return defaultValue;
        }

        private static void SetHatchStyleInConfig(string key, HatchStyle hatchStyle)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            // Writes the enum member name, which TryParseHatchStyle accepts through its exact-name
            // branch.
            service.WriteSetting(key, hatchStyle.ToString());
        }

        private static bool GetBooleanFromConfig(string key, bool defaultValue)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            // Parsing and the fallback for a missing or unreadable value are left to the service's
            // ReadBoolSetting, with the caller's default passed through.
            var retVal = service.ReadBoolSetting(key, defaultValue);
            return retVal;
        }

        private static void SetBooleanInConfig(string key, bool value)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            // bool.ToString writes "True" or "False".
            service.WriteSetting(key, value.ToString());
        }

        private static void SetIntegerInConfig(string key, int value)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            service.WriteSetting(key, value.ToString());
        }

        /// <summary>
        /// T is unconstrained. If it isn't an enum type, Enum.Parse throws and the catch returns
        /// the default. Matching ignores case, so "left" and "Left" read the same LabelAlignment.
        /// </summary>
        private static T GetEnumFromConfig<T>(string key, T defaultValue)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            string valueString = service.ReadSetting(key);
            if (string.IsNullOrEmpty(valueString))
            {
                return defaultValue;
            }
            
            T symbol;
            try
            {
                symbol = (T)Enum.Parse(typeof(T), valueString, true);
            }
            catch
            {
                symbol = defaultValue;
            }

            return symbol;
        }

        private static int GetIntegerFromConfig(string key, int defaultValue)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            string valueString = service.ReadSetting(key);
            
            int value;
            // Any integer is accepted, including 0 and negative values. A stored 0 font size stays
            // at 0, so Fixup will look it up again on every non-overwriting pass.
            if ( Int32.TryParse(valueString, out value ))
            {
                return value;
            }
            return defaultValue;
        }

        private static void SetEnumInConfig<T>(string key, T value)
        {
            var service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IConfigSettingsService>();
            // Writes the member name for a named value; GetEnumFromConfig parses it back ignoring
            // case.
            service.WriteSetting(key, value.ToString());
        }

        /// <summary>
        /// Returns true only for a defined HatchStyle. On false, the out value is
        /// HatchStyle.Horizontal, and callers ignore it.
        /// </summary>
        internal static bool TryParseHatchStyle(string value, out HatchStyle hatchStyle)
        {
            hatchStyle = HatchStyle.Horizontal;

            int rawValueFromString;
            bool isInt = int.TryParse(value.Trim(), out rawValueFromString);

            // Casting an int to an enum never fails, so the number is checked against every
            // defined value. For example, "999" is rejected and "0" is accepted.
            if (isInt)
            {
                HatchStyle hatchStyleFromInt = (HatchStyle)rawValueFromString;

                foreach (HatchStyle definedHatch in Enum.GetValues(typeof(HatchStyle)))
                {
                    if (definedHatch == hatchStyleFromInt)
                    {
                        hatchStyle = hatchStyleFromInt;
                        return true;
                    }
                }
            }
            else
            {
                // Names must match a defined member exactly, case included. The text isn't trimmed
                // on this branch, so " Cross" fails while "Cross" succeeds.
                string[] definedHatchNames = Enum.GetNames(typeof(HatchStyle));
                foreach (string definedHatchName in definedHatchNames)
                {
                    if (definedHatchName == value)
                    {
                        hatchStyle = (HatchStyle)Enum.Parse(typeof(HatchStyle), value);
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
        
    }
}
