/*
 * Stores the per-cutoff results of one output parameter and answers range and bracketing queries
 * for the percentile code. Entries whose Value is -999 count as missing: min, max and
 * value-bracketing searches work on a filtered copy without them, while cutoff bracketing uses the
 * raw list. The list's stored order is taken as the order along the cutoff axis, and the values
 * are expected to run in one direction along it.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;

namespace FENVITEC.IP.CutoffSensitivity
{
	[Serializable]
	class CutoffOutputParameterValueList : List<ICutoffOutputParameterValue>, ICutoffOutputParameterValueList
	{
		public CutoffOutputParameterValueList() 
            : base()
		{
        }

        public static Predicate<ICutoffOutputParameterValue> FindByCutoffValue(float cutoffValue)
        {
            return delegate(ICutoffOutputParameterValue paramValue)
            {
                // Exact float comparison; a cutoff that differs only by rounding does not match.
                return paramValue.CutoffValue == cutoffValue;
            };

        }
        /// <summary>
        /// Only the first and last non-missing entries are compared, so this is the true maximum
        /// only when values run in one direction; -999 is returned when every entry is missing or
        /// the list is empty.
        /// </summary>
        internal float GetMaxParameterValue()
        {
            float returnVal = -999;

            CutoffOutputParameterValueList paramValListNoNulls = ParameterValueListWithoutNulls(this);

            if (paramValListNoNulls.Count > 0)
            {
                returnVal = Math.Max(paramValListNoNulls[0].Value, paramValListNoNulls[paramValListNoNulls.Count - 1].Value);
            }

            return returnVal;
        }

        /// <summary>
        /// Mirrors GetMaxParameterValue, using the same two end entries.
        /// </summary>
        internal float GetMinParameterValue()
        {
            float returnVal = -999;

            CutoffOutputParameterValueList paramValListNoNulls = ParameterValueListWithoutNulls(this);

            if (paramValListNoNulls.Count > 0)
            {
                returnVal = Math.Min(paramValListNoNulls[0].Value, paramValListNoNulls[paramValListNoNulls.Count - 1].Value);
            }

            return returnVal;
        }

        /// <summary>
        /// Direction comes from the first and last non-missing values; equal ends count as
        /// descending. Rising: the first entry at or above the target closes the bracket, paired
        /// with its predecessor or, at index 0, with entry 1. Falling: the first entry at or below
        /// the target does the same with the roles swapped. A target beyond every entry leaves both
        /// sides null.
        /// </summary>
        internal ClosestValues GetClosestParamValues(float paramValue)
        {
            ClosestValues closestVals = new ClosestValues();

            CutoffOutputParameterValueList paramValListNoNulls = ParameterValueListWithoutNulls(this);

            if (paramValListNoNulls.Count > 0)
            {
                bool goesUp = (paramValListNoNulls[0].Value < paramValListNoNulls[paramValListNoNulls.Count - 1].Value);
                for (int i = 0; i <= paramValListNoNulls.Count - 1; i++)
                {
                    if (goesUp && (paramValListNoNulls[i].Value >= paramValue))
                    {
                        if (i == 0)
                        {
                            closestVals.LowerValue = paramValListNoNulls[0];
                            if (paramValListNoNulls.Count > 1)
                            {
                                closestVals.HigherValue = paramValListNoNulls[1];
                            }
                            else
                            {
                                closestVals.HigherValue = closestVals.LowerValue;
                            }
                        }
                        else
                        {
                            closestVals.LowerValue = paramValListNoNulls[i - 1];
                            closestVals.HigherValue = paramValListNoNulls[i];
                        }

                        // A flat bracket would divide by zero in interpolation, so the scan moves
                        // on to the first value that differs. For example, with values [4, 4, 7]
                        // and target 3, the bracket (4, 4) becomes entries 1 and 2, that is (4,
                        // 7). If no value differs, the flat bracket stays.
                        if ((paramValListNoNulls.Count > 1) && (closestVals.LowerValue.Value == closestVals.HigherValue.Value))
                        {
                            for (int j = i; j <= paramValListNoNulls.Count - 1; j++)
                            {
                                if (closestVals.HigherValue.Value != paramValListNoNulls[j].Value)
                                {
                                    closestVals.LowerValue = paramValListNoNulls[j - 1];
                                    closestVals.HigherValue = paramValListNoNulls[j];
                                    break;
                                }
                            }
                        }

                        break;
                    }
                    else if (!goesUp && (paramValue >= paramValListNoNulls[i].Value))
                    {
                        if (i == 0)
                        {
                            closestVals.HigherValue = paramValListNoNulls[0];
                            if (paramValListNoNulls.Count > 1)
                            {
                                closestVals.LowerValue = paramValListNoNulls[1];
                            }
                            else
                            {
                                closestVals.LowerValue = closestVals.HigherValue;
                            }
                        }
                        else
                        {
                            closestVals.HigherValue = paramValListNoNulls[i - 1];
                            closestVals.LowerValue = paramValListNoNulls[i];
                        }

                        // Same plateau handling for falling values, keyed on the lower side.
                        if ((paramValListNoNulls.Count > 1) && (closestVals.LowerValue.Value == closestVals.HigherValue.Value))
                        {
                            for (int j = i; j <= paramValListNoNulls.Count - 1; j++)
                            {
                                if (closestVals.LowerValue.Value != paramValListNoNulls[j].Value)
                                {
                                    closestVals.HigherValue = paramValListNoNulls[j - 1];
                                    closestVals.LowerValue = paramValListNoNulls[j];
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            return closestVals;
        }
        /// <summary>
        /// Returns a new list, so indexes into it do not match indexes into the original.
        /// </summary>
        private static CutoffOutputParameterValueList ParameterValueListWithoutNulls(CutoffOutputParameterValueList list)
        {
            CutoffOutputParameterValueList returnList = new CutoffOutputParameterValueList();
            foreach (ICutoffOutputParameterValue paramValue in list)
            {
                if (paramValue.Value != -999)
                {
                    returnList.Add(paramValue);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Scans in stored order for the first entry whose cutoff is at or above the target and
        /// pairs it with its predecessor, or with entry 1 at index 0. A target above every cutoff
        /// leaves both sides null, and entries with -999 values are not skipped.
        /// </summary>
        internal ClosestValues GetClosestCutoffValues(float cutoffValue)
        {
            ClosestValues closestVals = new ClosestValues();
            for (int i = 0; i <= Count - 1; i++)
            {
                if (this[i].CutoffValue >= cutoffValue)
                {
                    if (i == 0)
                    {
                        closestVals.LowerValue = this[0];
                        if (Count > 1)
                        {
                            closestVals.HigherValue = this[1];
                            break;
                        }
                        else
                        {
                            closestVals.HigherValue = closestVals.LowerValue;
                            break;
                        }
                    }
                    else
                    {
                        closestVals.LowerValue = this[i - 1];
                        closestVals.HigherValue = this[i];
                        break;
                    }
                }
            }

            return closestVals;
        }
    }
}
