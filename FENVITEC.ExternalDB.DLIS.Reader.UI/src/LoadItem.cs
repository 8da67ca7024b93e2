/*
 * Represents one entry in a load queue. An entry is one step: creating, extending or opening a
 * well, creating or opening a curve set, loading parameters, loading one curve, or a processing
 * stage. The constructor picks the display text from the action. It formats depth ranges either as
 * depths rounded to two decimals or as date-times when the index unit is a date or day unit. It
 * also decides validity for well and set creation. Mutable properties then carry execution state,
 * split settings, attached data and progress, which callers update as the queue runs.
 */
using System;
using System.Collections.Generic;

using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Core;
using FENVITEC.IP.Core.Misc;
using FENVITEC.IP.Core.Curves;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	public class LoadItem
	{
		LoadQueue		stack;              // LoadQueue, that this item is part of
		string			description = "";   // Description of item
		string			additionalInfo = ""; // Additional info
		/// <summary>
		/// Starts Invalid. The constructor makes it Valid only for CreateWell with a well name and
		/// CreateSet with an accepted set name, so every other item stays Invalid unless a caller
		/// sets Validity.
		/// </summary>
		ActionValidity	validity = ActionValidity.Invalid; 
		string			reasonInvalid = ""; // Reason action is invalid
		CurveData		curveData;
		LoadAction		action;
		SetInfo			setInfo;
		bool			executed = false;
		bool			successful = false;
		string			reasonForFailure = "";
		object			data = null;
		string			wellIndex = ""; // Name for index channel
		string			wellUnit = ""; // Well units
		bool			clickable = false; // true if item has alternate actions via clicking
        /// <summary>
        /// Split settings default to false and dimension 0, and are only stored here and read back
        /// through SplitCurve, YSplitIndex and ZSplitIndex.
        /// </summary>
        bool splitCurve = false;
        int ySplitIndex;       // Dimension to split by
        int zSplitIndex;       // Dimension to split by
		/// <summary>
		/// Created empty and never replaced; CurveList returns this same instance, so callers fill
		/// it in place.
		/// </summary>
		Dictionary<string,List<LoadItem>>	curveList = new Dictionary<string, List<LoadItem>>();
        ReadProgressData progressData = null;     // Only used for action LoadCurveData
		#region PUBLIC PROPERTIES

        /// <summary>
        /// Action is assigned before the switch because its setter fills additionalInfo for the
        /// alternate curve actions, and the switch leaves that text alone since those cases only
        /// set description. topDepth and bottomDepth are read only for OpenWell; the other range
        /// texts come from curveData.
        /// </summary>
        public LoadItem( LoadQueue stack, CurveData curveData, string wellIndex, LoadAction action, string wellUnitParam, double topDepth, double bottomDepth )
		{
			this.stack = stack;
			this.curveData = curveData;

			// Need this here to make sure clickable field is set properly.
			this.Action = action;
			this.wellIndex = wellIndex;

			LogicalFileData fileData = null;
			if( curveData != null )
				fileData = curveData.FileData;

            // RST wells get an empty unit, so their range text ends without a unit; every other
            // well uses the passed-in unit.
            wellUnit = (fileData != null && fileData.Data.WellType == WellType.RST) ? "" : wellUnitParam;

			string indexUnit = ( fileData != null ) ? fileData.IndexUnit : "";

            // Calc Lambda function
			bool isDayUnits = DLISUtils.IsDateTimeOrDaysUnit( indexUnit );
            // Example: a depth of 1234.567 gives Math.Round(123456.7) / 100 = 1234.57. With a date
            // or day index, the value is read as an OLE Automation date and printed in the
            // sortable "s" pattern yyyy-MM-ddTHH:mm:ss.
            Func<double, string> calc_depth_lambda = delegate( double indexValue ){
                    if( !isDayUnits )
                        return ( Math.Round( indexValue * 100.0 ) / 100.0 ).ToString();
                    else
                    {
                        DateTime date = DateTime.FromOADate( indexValue );
                        return date.ToString( "s" );
                    }
            };


            switch( action )
			{
				// The well cases read fileData, and the set and curve cases read curveData. Only
				// the parameter cases, the processing-stage cases and the default case can be
				// built with null curveData.
				case LoadAction.CreateWell :
					description = "Create a new empty well: " + fileData.WellName;
					additionalInfo = string.Format( "{0} to {1} {2}", calc_depth_lambda(curveData.TopDepth), calc_depth_lambda(curveData.BottomDepth), wellUnit );

					if( string.IsNullOrEmpty( fileData.WellName) )
					{
						// Validity is set before ReasonInvalid because setting Validity to Invalid
						// clears the reason.
						this.Validity = ActionValidity.Invalid;
						this.ReasonInvalid = "No well name specified";
					}
					else
					{
						this.Validity = ActionValidity.Valid;
					}
                    break;
				case LoadAction.ExtendWell :
                    if( fileData.Well != null )
                        description = "Extend well: " + fileData.Well.Identity.WellName;
                    else
                        description = "Extend well: <New Well>";
					additionalInfo = string.Format( "{0} to {1} {2}", calc_depth_lambda(curveData.TopDepth), calc_depth_lambda(curveData.BottomDepth), wellUnit );
                    break;
				case LoadAction.OpenWell :
                    if( fileData.Well != null )
                        description = "Open well: " + fileData.Well.Identity.WellName;
                    else
                        description = "Open well: <New Well>";

                    // These extreme values are treated as an unset range and shown as Undefined
                    // instead of being formatted.
                    if( topDepth == Double.MaxValue || bottomDepth == Double.MinValue )
					{
						additionalInfo = "Undefined";
					}
					else
					{
						additionalInfo = string.Format( "{0} to {1} {2}", calc_depth_lambda(topDepth), calc_depth_lambda(bottomDepth), wellUnit );
					}
					break;
				case LoadAction.LoadParametersUnderwrite :
				case LoadAction.LoadParametersOverwrite :
					description = "    Load Parameters"; 
					break;
				case LoadAction.ExtendSet :
					description = "    Extend set: " + curveData.LoadSet;
					additionalInfo = string.Format( "{0} to {1} {2}", calc_depth_lambda(curveData.TopDepth), calc_depth_lambda(curveData.BottomDepth), wellUnit );
					break;
				case LoadAction.CreateSet :
					description = "    Create new set: " + curveData.LoadSet;
					additionalInfo = string.Format( "{0} to {1} {2}", calc_depth_lambda(curveData.TopDepth), calc_depth_lambda(curveData.BottomDepth), wellUnit );

					string notSurviveAsSetName;
					// When the name is rejected, the text returned through the out parameter is
					// appended to the reason.
					if( CurveSet.ValidateSetShortName( curveData.LoadSet, out notSurviveAsSetName, false ) )
					{
						this.Validity = ActionValidity.Valid;
					}
					else
					{
						this.Validity = ActionValidity.Invalid;
						this.ReasonInvalid = "Invalid curve set name: " + notSurviveAsSetName;
					}

					break;
				case LoadAction.OpenSet :
					description = "    Open set: " + curveData.LoadSet;
					break;
				// All curve choices name the source curve and the target from
				// ImportUtils.CurveName. Only SplitByDimension adds a (Split) suffix; the chosen
				// alternative itself shows in the additionalInfo written by the Action setter.
				case LoadAction.LoadCurve :
					description = "           Load Curve: '" + curveData.Name + "'  into  '" + ImportUtils.CurveName( curveData.IPName ) + "'";
					break;
				case LoadAction.LoadCurveAsArray :
					description = "           Load Curve: '" + curveData.Name + "'  into  '" + ImportUtils.CurveName( curveData.IPName ) + "'";
					break;
				case LoadAction.LoadCurveAsAverages :
					description = "           Load Curve: '" + curveData.Name + "'  into  '" + ImportUtils.CurveName( curveData.IPName ) + "'";
					break;
				case LoadAction.DoNotLoadCurve :
					description = "           Load Curve: '" + curveData.Name + "'  into  '" + ImportUtils.CurveName( curveData.IPName ) + "'";
					break;
				case LoadAction.SplitByDimension :
					description = "           Load Curve: '" + curveData.Name + "'  into  '" + ImportUtils.CurveName( curveData.IPName ) + "' (Split)";
					break;
				case LoadAction.ProcessDefaults:
					description = "Processing Defaults.";
					break;
				case LoadAction.CreateLoadReport:
					description = "Create Load Report.";
					break;
				case LoadAction.PrepareCurves:
					description = "        Prepare Curves for Loading.";
					break;
				case LoadAction.LoadCurveAttributes:
					description = "        Loading Curve Attributes.";
					break;
				case LoadAction.LoadCurveData:
					description = "        Loading Curve Data.";
					break;
				case LoadAction.FinalizeCurves:
					description = "        Finalizing Curve Data and Calculating Stats.";
					break;
				// Unlisted actions get a placeholder description and keep whatever additionalInfo
				// the Action setter wrote.
				default :
					description = "...something else...";
					break;
			}
		}


		/// <summary>
		/// The owning queue, fixed at construction.
		/// </summary>
		public LoadQueue Stack
		{
			get
			{
				return stack;
			}
		}

		// Curve Data for item (LoadCurve actions only)
		public CurveData CurveData
		{
			get
			{
				return curveData;
			}
		}


		// Action to be performed for item
		public LoadAction Action
		{
			get
			{
				return action;
			}
			// Assigning the current value does nothing. Choosing SplitByDimension,
			// LoadCurveAsArray, LoadCurveAsAverages or DoNotLoadCurve rewrites additionalInfo and
			// sets clickable. Any other action leaves both fields as they were, so clickable stays
			// true once set.
			set
			{
				if( action != value )
				{
					action = value;

					switch( action )
					{
						case LoadAction.SplitByDimension :
							additionalInfo = "Split by Dimension";
							clickable = true;
							break;
						case LoadAction.LoadCurveAsArray :
							additionalInfo = "Load as array";
							clickable = true;
							break;
						case LoadAction.LoadCurveAsAverages :
							additionalInfo = "Load as averages";
							clickable = true;
							break;
						case LoadAction.DoNotLoadCurve :
							additionalInfo = "Don't load";
							clickable = true;
							break;
					}
				}
			}
		}


		// Description
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}


		// Additional Info
		public string AdditionalInfo
		{
			get
			{
				return additionalInfo;
			}
			set
			{
				additionalInfo = value;
			}
		}


		// Validity
		public ActionValidity Validity
		{
			get
			{
				return validity;
			}
			set
			{
				// The reason is reset here as a side effect so that the
				// validity transition is handled in one place.
				validity = value;
				
				if( validity == ActionValidity.Invalid )
					reasonInvalid = "";
			}
		}


		// Reason for invalid action
		public string ReasonInvalid
		{
			get
			{
				return reasonInvalid;
			}
			set
			{
				reasonInvalid = value;
			}
		}


		// Executed
		public bool Executed
		{
			get
			{
				return executed;
			}
			set
			{
				executed = value;
			}
		}


		// Successful
		public bool Successful
		{
			get
			{
				return successful;
			}
			set
			{
				successful = value;
			}
		}


		// Reason for failure
		public string ReasonForFailure
		{
			get
			{
				return reasonForFailure;
			}
			set
			{
				reasonForFailure = value;
			}
		}


		// Is action Valid ?
		public bool Valid
		{
			// True only for ActionValidity.Valid; any other value counts as not valid.
			get
			{
				return validity == ActionValidity.Valid;
			}
		}

		// Store additional data for action if necessary
		public object Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		// Name of index channel
		public string WellIndex
		{
			get
			{
				return wellIndex;
			}
		}

		// true if cell is clickable
		public bool Clickable
		{
			get
			{
				return clickable;
			}
		}

		/// <summary>
		/// Internal, so set information is attached and read only from within this assembly.
		/// </summary>
		internal SetInfo SetInfo
		{
			get
			{
				return setInfo;
			}
			set
			{
				setInfo = value;
			}
		}

        public bool SplitCurve
        {
            get
            {
                return splitCurve;
            }
            set
            {
                splitCurve = value;
            }
        }

        public int YSplitIndex
        {
            get
            {
                return ySplitIndex;
            }
            set
            {
                ySplitIndex = value;
            }
        }

        public int ZSplitIndex
        {
            get
            {
                return zSplitIndex;
            }
            set
            {
                zSplitIndex = value;
            }
        }

		/// <summary>
		/// Fixed in the constructor; empty for RST wells.
		/// </summary>
		public string WellUnit
		{
			get
			{
				return wellUnit;
			}
		}
		#endregion PUBLIC PROPERTIES

		public Dictionary<string, List<LoadItem>> CurveList
		{
			get
			{
				return curveList;
			}
		}

        // Only used for action LoadCurveData.
        public ReadProgressData ProgressData
        {
            get
            {
                return progressData;
            }
            // Null by default and stays null until a caller assigns it.
            set
            {
                progressData = value;
            }
        }
	}
}
