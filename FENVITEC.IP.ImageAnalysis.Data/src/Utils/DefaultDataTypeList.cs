/*
 * Keeps an ordered, serializable table that maps a pick tool and its subtype flags to a default
 * data type and type name. Init fills the built-in table once. Fixup brings an existing table up
 * to the expected entries, using a palette template to decide whether to add or widen entries.
 * Every lookup first treats an Area pick as a BreakoutVector pick with the Trace subtype, then
 * scans in list order and takes the first entry whose pick type matches and whose subtype shares
 * at least one flag with the request. Because the first match wins, the order of entries decides
 * which default a shared flag resolves to.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    [Serializable]
    public class DefaultDataTypeList
    {
        /// <summary>
        /// Order is significant: each lookup stops at the first matching entry, so an earlier entry
        /// hides any later one that shares a flag with it.
        /// </summary>
        private List<DefaultDataType> defaultDataTypes = new List<DefaultDataType>();

        /// <summary>
        /// Adds the built-in defaults only when the list is empty, so a second call adds no
        /// duplicates. A list that already holds entries, even an incomplete one, is left as it is;
        /// Fixup is what adds the missing ones.
        /// </summary>
        public void Init()
        {
            // initialize the default types
            if (defaultDataTypes.Count == 0)
            {
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Hole, PickToolSubType.Simple,
                    DataTypes.DataTypes.Hole, "Hole"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.BreakoutVector, PickToolSubType.Simple,
                    DataTypes.DataTypes.BreakoutVector, "Breakout Vector"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.BreakoutOmega, PickToolSubType.Simple,
                    DataTypes.DataTypes.TensileFracture, "Tensile Fracture"));
                // Area requests are redirected to BreakoutVector with Trace, so they resolve
                // through this entry unless the earlier BreakoutVector entry also carries the
                // Trace flag.
                defaultDataTypes.Add(new DefaultDataType(PickToolType.BreakoutVector, PickToolSubType.Trace,
                    DataTypes.DataTypes.Vug, "Vug"));
                // One entry covers four subtypes, so a Surface request with any of these flags
                // finds Bed Boundary. Fixup checks for exactly this combination.
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Surface, PickToolSubType.Simple |
                    PickToolSubType.Point | PickToolSubType.AutoPick | PickToolSubType.Partial,
                    DataTypes.DataTypes.BedBoundary, "Bed Boundary"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Surface, PickToolSubType.Trace,
                    Data.DataTypes.DataTypes.Fracture, "Fracture"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Surface, PickToolSubType.TensileFeature,
                    DataTypes.DataTypes.TensileFeature, "Tensile Feature"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Zone, PickToolSubType.Interval,
                    DataTypes.DataTypes.Zone, "Zone"));
                // Zone maps to Bed through three separate entries rather than one combined entry.
                // SetDefaultDataType keeps the flags of the entry it replaces, so changing one of
                // them leaves the other two in place.
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Zone, PickToolSubType.Simple,
                    DataTypes.DataTypes.Bed, "Bed"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Zone, PickToolSubType.Point,
                    DataTypes.DataTypes.Bed, "Bed"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Zone, PickToolSubType.Select,
                    DataTypes.DataTypes.Bed, "Bed"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Surface, PickToolSubType.ApparentAperture,
                    DataTypes.DataTypes.Fracture, "Fracture"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.BreakoutAxis, PickToolSubType.Simple,
                    DataTypes.DataTypes.BreakoutAxis, "Breakout Axis"));
                defaultDataTypes.Add(new DefaultDataType(PickToolType.KeySeat, PickToolSubType.Simple,
                    DataTypes.DataTypes.KeySeat, "Key Seat"));
                // Parallel uses a single combined Simple|Point entry, which is the form Fixup
                // repairs toward.
                defaultDataTypes.Add(new DefaultDataType(PickToolType.Parallel, PickToolSubType.Simple | PickToolSubType.Point,
                    DataTypes.DataTypes.BedBoundary, "Bed Boundary"));
            }
        }

        /// <summary>
        /// Brings the table up to four expected entries: Parallel with Simple|Point, Surface with
        /// Simple, Point, AutoPick and Partial, Surface with ApparentAperture, and a BreakoutOmega
        /// entry. Each new Bed Boundary, Fracture or Tensile Fracture entry is added only when the
        /// template has a palette item of that type and name. The template is consulted in every
        /// branch that adds, so it must not be null there.
        /// </summary>
        public void Fixup(PaletteTemplate template)
        {
            // fix parallel item
            DefaultDataType parallelFeature = this.FindDefaultDataType(PickToolType.Parallel, 
                PickToolSubType.Simple | PickToolSubType.Point);
            // FindDefaultDataType accepts an entry that shares either flag, and falls back to any
            // Parallel entry, so this exact comparison is what detects a Simple-only or Point-only
            // entry. Example: with only Parallel/Simple present, that entry is found, its subtype
            // differs from Simple|Point, and the repair runs.
            if ((parallelFeature == null) || (parallelFeature.PickSubType != (PickToolSubType.Simple | PickToolSubType.Point)))
            {
                DefaultDataType simpleParallel = this.FindDefaultDataType(PickToolType.Parallel, 
                    PickToolSubType.Simple);
                if (simpleParallel != null)
                {
                    // Single-flag entries are removed before a combined one is added, so lookups
                    // cannot stop at an older half entry. parallelFeature may be one of the
                    // objects removed here.
                    this.defaultDataTypes.Remove(simpleParallel);
                }
                DefaultDataType pointParallel = this.FindDefaultDataType(PickToolType.Parallel, 
                    PickToolSubType.Point);
                if (pointParallel != null)
                {
                    this.defaultDataTypes.Remove(pointParallel);
                }
                PaletteItem boundaryDataType = template.FindItem(DataTypes.DataTypes.BedBoundary, 
                    "Bed Boundary", false);
                if (boundaryDataType != null)
                {
                    defaultDataTypes.Add(new DefaultDataType(PickToolType.Parallel,
                        PickToolSubType.Simple | PickToolSubType.Point, DataTypes.DataTypes.BedBoundary,
                        "Bed Boundary"));                   
                }
                else if (parallelFeature != null)
                {
                    // There is no Bed Boundary palette item, so the entry found earlier is reused:
                    // it is widened to both flags and put back if the removals above took it out
                    // of the list.
                    parallelFeature.PickSubType = PickToolSubType.Simple | PickToolSubType.Point;
                    if (!this.defaultDataTypes.Contains(parallelFeature))
                    {
                        defaultDataTypes.Add(parallelFeature);
                    }
                }
            }
            // fix surface item 
            DefaultDataType surfaceFeature = this.FindDefaultDataType( PickToolType.Surface,
                PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.AutoPick | PickToolSubType.Partial);
            // Same pattern for Surface: the search returns a Surface entry sharing any of the four
            // flags, or failing that the first Surface entry of any kind, so only an exact
            // four-flag match skips the repair.
            if ((surfaceFeature == null)
                || (surfaceFeature.PickSubType != (PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.AutoPick 
                    | PickToolSubType.Partial)))
            {
                // add the autopick type to any partial type
                DefaultDataType point = this.FindDefaultDataType(PickToolType.Surface,
                    PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.Partial);
                // Widening in place is allowed only when the found entry has no flags outside the
                // four; this branch does not consult the template. Example: if the search fell
                // back to the Surface/Trace Fracture entry and Trace is its own bit, the test
                // fails and a new Bed Boundary entry is added instead, leaving the Fracture entry
                // unchanged.
                if ((point != null) && ((point.PickSubType & ~(PickToolSubType.Simple | PickToolSubType.Point
                    | PickToolSubType.AutoPick | PickToolSubType.Partial)) == 0))
                {
                    point.PickSubType = PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.AutoPick | 
                        PickToolSubType.Partial;
                }
                else
                {
                    PaletteItem boundaryDataType = template.FindItem(DataTypes.DataTypes.BedBoundary, "Bed Boundary", false);
                    if (boundaryDataType != null)
                    {
                        defaultDataTypes.Add(new DefaultDataType(PickToolType.Surface,
                            PickToolSubType.Simple | PickToolSubType.Point | PickToolSubType.AutoPick
                            | PickToolSubType.Partial, DataTypes.DataTypes.BedBoundary, "Bed Boundary"));
                    }
                }
            }
            // fix zone / surface items
            DefaultDataType apparentZone = this.FindDefaultDataType(PickToolType.Zone, PickToolSubType.ApparentAperture);
            // With no ApparentAperture entry present, the fallback returns the first Surface
            // entry, whose subtype then differs from ApparentAperture, so the check below still
            // triggers.
            DefaultDataType apparentSurface = this.FindDefaultDataType(PickToolType.Surface, PickToolSubType.ApparentAperture);
            if ((apparentSurface == null)
                || (apparentSurface.PickSubType != (PickToolSubType.ApparentAperture)))
            {
                // With a Fracture palette item, a new exact entry is appended and any fallback
                // entry found above is left unchanged. Without one, the ApparentAperture flag is
                // ORed into the found Surface entry so that Surface requests for that subtype can
                // resolve to it.
                if (template.FindItem(DataTypes.DataTypes.Fracture, "Fracture", false) != null)
                {
                    this.defaultDataTypes.Add(
                        new DefaultDataType(PickToolType.Surface, PickToolSubType.ApparentAperture,
                        DataTypes.DataTypes.Fracture, "Fracture"));
                }
                else if (apparentSurface != null)
                {
                    apparentSurface.PickSubType = apparentSurface.PickSubType | PickToolSubType.ApparentAperture;
                }
            }
            // tensile fracture
            DefaultDataType tensileFracture = this.FindDefaultDataType(PickToolType.BreakoutOmega, PickToolSubType.Simple);
            // Because of the fallback, this is null only when no entry has the BreakoutOmega pick
            // type at all; an existing BreakoutOmega entry with other subtypes prevents the add.
            if (tensileFracture == null)
            {
                if (template.FindItem(DataTypes.DataTypes.TensileFracture, "Tensile Fracture", false) != null)
                {
                    defaultDataTypes.Add(new DefaultDataType(PickToolType.BreakoutOmega, 
                        PickToolSubType.Simple, DataTypes.DataTypes.TensileFracture, "Tensile Fracture"));
                }
            }
        }

        /// <summary>
        /// Starts with an empty list. Until Init or SetDefaultDataType adds entries, lookups return
        /// Undefined, false, an empty name or null.
        /// </summary>
        public DefaultDataTypeList(){}

        /// <summary>
        /// Returns the data type of the first entry whose pick type equals the request and whose
        /// subtype flags overlap it, or Undefined when none does. Example with Init's list and
        /// separate flag bits: Zone with Point skips Zone/Interval, matches nothing on Zone/Simple,
        /// and returns Bed from the Zone/Point entry.
        /// </summary>
        public DataTypes.DataTypes DefaultDataType(PickToolType pickType, PickToolSubType pickSubType)
        {
            DataTypes.DataTypes curType = DataTypes.DataTypes.Undefined;
            PickToolType curPick = pickType;
            PickToolSubType curPickSub = pickSubType;
            // treat the area item as a trace breakout item
            if (curPick == PickToolType.Area)
            {
                curPick = PickToolType.BreakoutVector;
                curPickSub = PickToolSubType.Trace;
            }
            foreach (DefaultDataType defaultType in this.defaultDataTypes)
            {
                if ((defaultType.PickType == curPick) &&
                    ((defaultType.PickSubType & curPickSub) > 0))
                {
                    curType = defaultType.PickBase;
                    break;
                }
            }
            return curType;
        }

        /// <summary>
        /// Searches the same way as DefaultDataType but returns the entry's UserDefined value, or
        /// false when nothing matches. A request of exactly AutoPick is looked up as Simple;
        /// AutoPick combined with other flags is not rewritten.
        /// </summary>
        public bool DefaultUserDefined(PickToolType pickType, PickToolSubType pickSubType)
        {
            bool userDefined = false;
            PickToolType curPick = pickType;
            PickToolSubType curPickSub = pickSubType;
            // treat the area item as a trace breakout item
            if (curPick == PickToolType.Area)
            {
                curPick = PickToolType.BreakoutVector;
                curPickSub = PickToolSubType.Trace;
            }
            if (curPickSub == PickToolSubType.AutoPick)
            {
                curPickSub = PickToolSubType.Simple;
            }
            foreach (DefaultDataType defaultType in this.defaultDataTypes)
            {
                if ((defaultType.PickType == curPick) &&
                    ((defaultType.PickSubType & curPickSub) > 0))
                {
                    userDefined = defaultType.UserDefined;
                    break;
                }
            }
            return userDefined;
        }

        /// <summary>
        /// Same first-match search, returning the entry's TypeName, or an empty string when nothing
        /// matches.
        /// </summary>
        public string DefaultTypeName(PickToolType pickType, PickToolSubType pickSubType)
        {
            string name = "";
            PickToolType curPick = pickType;
            PickToolSubType curPickSub = pickSubType;
            // treat the area item as a trace breakout item
            if (curPick == PickToolType.Area)
            {
                curPick = PickToolType.BreakoutVector;
                curPickSub = PickToolSubType.Trace;
            }
            foreach (DefaultDataType defaultType in this.defaultDataTypes)
            {
                if ((defaultType.PickType == curPick) &&
                    ((defaultType.PickSubType & curPickSub) > 0))
                {
                    name = defaultType.TypeName;
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// The name comparison below is exact and case-sensitive. When it matches, only PickBase is
        /// assigned, so the entry keeps its position and its subtype flags.
        /// </summary>
        public void SetDefaultDataType(PickToolType pickType, PickToolSubType pickSubType, 
            DataTypes.DataTypes dataType, string typeName)
        {
            PickToolType curPick = pickType;
            PickToolSubType curPickSub = pickSubType;
            // treat the area item as a trace breakout item
            if (curPick == PickToolType.Area)
            {
                curPick = PickToolType.BreakoutVector;
                curPickSub = PickToolSubType.Trace;
            }
            bool found = false;
            foreach (DefaultDataType defaultType in this.defaultDataTypes)
            {
                // An entry is only updated in place when its name also matches. Otherwise the
                // first entry with a shared bit is replaced by one with the same subtype flags,
                // even if it has more flags than were asked for.
                if ((defaultType.PickType == curPick) && ((defaultType.PickSubType & curPickSub) > 0)
                     && (defaultType.TypeName == typeName))
                {
                    found = true;               
                    defaultType.PickBase = dataType;
                    break;
                }
            }
            if (!found)
            {
                DefaultDataType defaultTypeToRemove = null;
                // remove any matching types
                foreach (DefaultDataType defaultType in this.defaultDataTypes)
                {
                    if ((defaultType.PickType == curPick) && ((defaultType.PickSubType & curPickSub) > 0))
                    {
                        defaultTypeToRemove = defaultType;
                        break;
                    }
                }
                if (defaultTypeToRemove != null)
                {
                    // The removed entry may have covered several subtypes, for example
                    // Simple|Point. The new entry keeps them all, so no subtype loses its default.
                    curPickSub = defaultTypeToRemove.PickSubType;
                    this.defaultDataTypes.Remove(defaultTypeToRemove);
                }
                // add new default type
                this.defaultDataTypes.Add(new DefaultDataType(curPick, curPickSub, dataType, typeName));
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it affect every
        /// lookup.
        /// </summary>
        public List<DefaultDataType> DefaultDataTypes
        {
            get { return this.defaultDataTypes; } 
        }

        /// <summary>
        /// Matches on data type and name with case ignored. Surrounding spaces are trimmed from the
        /// argument only; stored names are lowered but not trimmed. A null name throws at the Trim
        /// call.
        /// </summary>
        public bool IsDefaultDataType(DataTypes.DataTypes dataType, string dataTypeName)
        {
            bool found = false;
            dataTypeName = dataTypeName.Trim().ToLower();
            foreach (DefaultDataType defaultType in DefaultDataTypes)
            {
                if ((defaultType.PickBase == dataType) && (defaultType.TypeName.ToLower() == dataTypeName))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Unlike the other lookups, this also compares the pick type by shared bits rather than
        /// equality. When no entry overlaps on both, it falls back to FindFirstDefault, which
        /// ignores the subtype, so the result may carry none of the requested subtype flags. That
        /// is why Fixup compares PickSubType after calling it.
        /// </summary>
        public DefaultDataType FindDefaultDataType(PickToolType pickType, PickToolSubType pickSubType)
        {
            DefaultDataType dataType = null;
            PickToolType curPick = pickType;
            PickToolSubType curPickSub = pickSubType;
            // treat the area item as a trace breakout item
            if (curPick == PickToolType.Area)
            {
                curPick = PickToolType.BreakoutVector;
                curPickSub = PickToolSubType.Trace;
            }
            foreach (DefaultDataType defaultDataType in DefaultDataTypes)
            {
                if (((defaultDataType.PickType & curPick) > 0) &&
                    ((defaultDataType.PickSubType & curPickSub) > 0))
                {
                    dataType = defaultDataType;
                    break;
                }
            }
            if (dataType == null)
            {
                dataType = this.FindFirstDefault(pickType);
            }
            return dataType;
        }

        /// <summary>
        /// Returns the first entry that shares any bit with the pick type, whatever its subtype, or
        /// null. A pick type whose value has no set bits never matches.
        /// </summary>
        public DefaultDataType FindFirstDefault(PickToolType pickType)
        {
            DefaultDataType dataType = null;
            // first, check for the pick type only
            foreach (DefaultDataType defaultDataType in DefaultDataTypes)
            {
                if ((defaultDataType.PickType & pickType) > 0)
                {
                    dataType = defaultDataType;
                    break;
                }
            }
            return dataType;
        }

        /// <summary>
        /// Renames every entry whose name matches the old name exactly, case-sensitive, so all
        /// three Bed entries from Init change together. Their data types are left unchanged.
        /// </summary>
        public void DataTypeRenamed(string oldName, string newName)
        {
            foreach (DefaultDataType defaultType in this.DefaultDataTypes)
            {
                if (defaultType.TypeName == oldName)
                {
                    defaultType.TypeName = newName;
                }
            }
        }

    }
}
