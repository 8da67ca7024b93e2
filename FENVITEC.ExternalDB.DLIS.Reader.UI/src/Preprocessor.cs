/*
 * Prepares a parsed logical file for loading. ProcessFile maps each curve name to an alias, fills
 * in missing type and units from the curve-defaults service and decides which curves load. It then
 * calls ApplyOptions, which uses the sequence options to choose load sets and possibly a well. The
 * static Initialize loads the alias list that ProcessFile reads, and ProcessFile marks the file as
 * processed once both steps have run.
 */
using System;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CurveDefaults;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.ExternalDB.DLIS.Reader.UI.Classes;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class Preprocessor
	{
		private readonly ImportSession session;

		public Preprocessor(ImportSession session)
		{
			this.session = session;
		}

		private void AssignLoadCurveSetName(CurveData curve, SequenceOptions options)
		{
			string setName;

			// The options are tried in this order, and only the first one that is set decides the
			// name. Each name is cut to ImportSession.MaxSetLength. Frame and logical-file names
			// are not filtered for special characters, while the other three are.
			if (options.AutoCreateFrames)
			{
				if (!string.IsNullOrEmpty(curve.FrameName.Trim()))
				{
					setName = options.FramePrefix.Trim() + curve.FrameName;
					curve.LoadSet = setName.Length <= ImportSession.MaxSetLength ? setName : setName.Substring(0, ImportSession.MaxSetLength);
				}
			}
			else if (options.AutoUseLogicalfile)
			{
					// For example, a prefix "LF" with sequence "7" gives "LF007".
					setName = options.LogicalfilePrefix.Trim() + ImportUtils.GetLogicalFileSequenceString(curve.FileData.Sequence);
					curve.LoadSet = setName.Length <= ImportSession.MaxSetLength ? setName : setName.Substring(0, ImportSession.MaxSetLength);
			}
			else if (options.AutoCreateSource)
			{
				if (!String.IsNullOrEmpty(curve.Source))
				{
					setName = curve.Source;
					// Colons become "x" before filtering so they are not simply dropped; for
					// example, "A:B" gives "AxB".
					setName = setName.Replace(":", "x");
					setName = RemoveSpecialCharacters(setName);
					curve.LoadSet = setName.Length <= ImportSession.MaxSetLength ? setName : setName.Substring(0, ImportSession.MaxSetLength);
				}
			}
			else if (options.AutoCreateRecallLogKeys)
			{
				setName = ImportUtils.GetRecallLogKeys(curve);
				setName = RemoveSpecialCharacters(setName);
				curve.LoadSet = setName.Length <= ImportSession.MaxSetLength ? setName : setName.Substring(0, ImportSession.MaxSetLength);
			}
			else if (options.AutoCreateParameters)
			{
				setName = ImportUtils.GetParameterKeys(curve);
				setName = RemoveSpecialCharacters(setName);
				curve.LoadSet = setName.Length <= ImportSession.MaxSetLength ? setName : setName.Substring(0, ImportSession.MaxSetLength);
			}			
		}
		
		private string RemoveSpecialCharacters(string str)
		{
			// An empty input returns an empty name; for example, "12 ft" becomes "X12ft".
			System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length+1);
		
			if (str.Length > 0)
			{
				//if first char is a digit, set must start with alpha
				//	Use 'X' in this case so that the first char of the string will still match the requested pattern.
				if(Char.IsDigit(str[0]))
				{
					sb.Append('X');
				}
				foreach(char c in str)
				{
					//only a-z,A-Z,0-9,underscore allowed in set name
					int i = (int)c;
					if((i >= 97 && i <= 122)  || (i >= 65 && i <= 90)|| (i >= 48 && i <= 57)|| (i == 95))
					{
						sb.Append(c);
					}
				}
			}
			return sb.ToString();
		}

		private static void process(LogicalFileData fileData)
		{
		}

		public static void Initialize()
		{
			ImportCurveAlias.TImportCurveAlias.Instance.LoadAliasList();
		}

		public void ApplyOptions(LogicalFileData fileData, SequenceOptions options)
		{
			if (fileData != null && options != null)
			{
				if (options.LoadAllCurves)
				{
					// Every curve's Load flag is overwritten here, including curves that
					// ProcessFile switched off.
					foreach (CurveData curve in fileData.Curves)
					{
						if (curve.BottomDepth - curve.TopDepth < 0.005) //static values (0.0, 0.0)
						{
							curve.Load = false;
						}
						else
						{
							curve.Load = true;
						}
					}
				}
			
				if (options.AutoCreateFrames || options.AutoCreateSource || options.AutoCreateRecallLogKeys || options.AutoCreateParameters || options.AutoUseLogicalfile)
				{
					//loop only to get logical file names or logical file sequence
					foreach (CurveData curve in fileData.Curves)
					{
						AssignLoadCurveSetName(curve, options);

						//check to see if the curve is a reproduction.
						//if it is, don't load it, since it's already loaded
						if (ImportUtils.GetRecallLogServiceType(curve).Equals("SAVE"))
						{
							curve.Load = false;
						}
					}
				}
				else
				{
					//normal behavior based on load sets
					foreach (CurveData curve in fileData.Curves)
					{
						// An import name of the form SET:NAME carries its own set, so "RUN1:GR"
						// gives set "RUN1" and name "GR". Otherwise the curve's spacing is looked
						// up in the step map, with "Default" as the fallback.
						if (curve.IPName.Contains(":"))
						{
							curve.LoadSet = curve.IPName.Substring(0, curve.IPName.IndexOf(':'));
							curve.IPName = curve.IPName.Substring(curve.IPName.IndexOf(':') + 1);
						}
						else if (options.StepSets.ContainsKey(curve.Spacing))
						{
							curve.LoadSet = options.StepSets[curve.Spacing];
						}
						else
							curve.LoadSet = "Default";
					}
				}

				IDlisImportSettings settings = new ImportSettings();
				// Selecting the active well takes precedence over matching by name. Name matching
				// compares the file's well name with each well's name and identity name, ignoring
				// case, and stops at the first match.
				if (settings.SettingAsBool("AutoSelectActiveWell", false))
				{
					fileData.Well = session.ActiveWell;
				}
				else if (settings.SettingAsBool("AutoSelectWell", false) && fileData.Data != null)
				{
					foreach (var well in session.Wells)
					{
						if (fileData.Data.WellName.Equals(well.Name, StringComparison.OrdinalIgnoreCase)
							|| fileData.Data.WellName.Equals(well.Identity.WellName, StringComparison.OrdinalIgnoreCase))
						{
							fileData.Well = well;
							break;
						}
					}
				}
			}
		}

		public void ProcessFile(LogicalFileData fileData, SequenceOptions options)
		{
			if (fileData != null)
			{
				foreach (CurveData curve in fileData.Curves)
				{
					// The import name is re-derived from the alias list on every call, so a
					// SET:NAME split made by an earlier ApplyOptions is replaced.
					curve.IPName = ImportCurveAlias.TImportCurveAlias.Instance.GetAliasNameForCurve(curve.Name);
					if (curve.Type == "" || curve.Units == "")
					{
						string type = "";
						string units = "";
						
						//get curve name from service and see if there is a match
						bool curveDefaultFound = ServiceContainer.Instance.GetServiceThrowIfMissing<ICurveDefaultsService>()
							.GetCurveDefaultTypeAndUnits(curve.Name, true, out type, out units);
						
						// Only empty fields are filled. A curve with a known default is marked for
						// loading and one without is not, while curves that already had both type
						// and units keep their Load flag.
						if (curveDefaultFound)
						{
							if (curve.Type == "")
							{
								curve.Type = type;
							}
							
							if (curve.Units == "")
							{
								curve.Units = units;
							}
							
							curve.Load = true;
						}
						else
						{
							curve.Load = false;
						}
					}
				}

				ApplyOptions(fileData, options);
				process(fileData);
				
				fileData.Processed = true;
			}
		}
	}
}
