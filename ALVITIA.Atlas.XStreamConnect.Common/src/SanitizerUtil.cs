/*
 * Applies rename rules to log and survey data: a unit or code string equal to a rule's From,
 * ignoring case, is replaced by its To. Sanitize walks the items and, for each item, runs every
 * rule in list order through SanitizeMacroCode or a SanitizeUnit overload. The results are written
 * back into the same objects. Because the rules run one after another on the updated values, a
 * later rule can match an earlier rule's output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using ALVITIA.Atlas.XStreamConnect.Common.Entities.ValueType;

namespace ALVITIA.Atlas.XStreamConnect.Common
{
    public static class SanitizerUtil
    {
        public static List<Data> Sanitize(List<DataSanitisationDescription> rules, List<Data> data)
        {
            List<Data> dataList = new List<Data>();
            // If either argument is null, the method returns an empty list instead of throwing,
            // and no item is touched.
            if (rules == null || data == null)
            {
                return dataList;
            }
            for (int index = 0; index < data.Count; index++)
            {
                // Items that are neither LogData nor SurveyData match no branch and are left out,
                // so the result can be shorter than data.
                if ((data[index] as LogData) != null)
                {
                    LogData logData = (LogData)data[index];

                    // Rules apply in list order to fields already changed by earlier rules: with a
                    // rule m to ft and then a rule ft to feet, a unit M ends up as feet. A
                    // SanitizerType with no case here changes nothing.
                    foreach (DataSanitisationDescription dataSanitisationDescription in rules)
                    {
                        switch (dataSanitisationDescription.SanitizerType)
                        {
                            case SanitizerType.CodeSanitizer:
                                logData.Code = SanitizeMacroCode(logData.Code, dataSanitisationDescription);
                                break;
                            case SanitizerType.UnitSanitizer:
                                // The compiler picks the SanitizeUnit overload from the declared
                                // type of LogData.Value.
                                logData.Value = SanitizeUnit(logData.Value, dataSanitisationDescription);
                                break;
                        }
                    }

                    // The same instance is added to the result, so the caller's item is changed in
                    // place as well as returned.
                    dataList.Add(logData);
                }
                else if ((data[index] as SurveyData) != null)
                {
                    SurveyData surveyData = (SurveyData)data[index];

                    foreach (DataSanitisationDescription dataSanitisationDescription in rules)
                    {
                        // Survey points have no CodeSanitizer case, so code rules leave them
                        // unchanged.
                        switch (dataSanitisationDescription.SanitizerType)
                        {
                            case SanitizerType.UnitSanitizer:
                                // Each of the six measurements is checked against the rule on its
                                // own.
                                surveyData.Azim = SanitizeUnit(surveyData.Azim, dataSanitisationDescription);
                                surveyData.EW = SanitizeUnit(surveyData.EW, dataSanitisationDescription);
                                surveyData.Incl = SanitizeUnit(surveyData.Incl, dataSanitisationDescription);
                                surveyData.MD = SanitizeUnit(surveyData.MD, dataSanitisationDescription);
                                surveyData.NS = SanitizeUnit(surveyData.NS, dataSanitisationDescription);
                                surveyData.TVD = SanitizeUnit(surveyData.TVD, dataSanitisationDescription);
                                break;
                        }
                    }

                    dataList.Add(surveyData);
                }
            }
            return dataList;
        }

        /// <summary>
        /// Rewrites a ValueData unit in place and returns the same object. A null value gives null,
        /// and a null rule or a rule that is not a unit rule returns the input untouched.
        /// </summary>
        private static ValueData SanitizeUnit(ValueData valueData, DataSanitisationDescription dataSanitisationDescription)
        {
            if (valueData == null)
            {
                return null;
            }

            if (dataSanitisationDescription == null ||
                dataSanitisationDescription.SanitizerType != SanitizerType.UnitSanitizer)
            {
                return valueData;
            }

            // Null Unit, From and To count as empty strings. As a result, a rule with an empty
            // From renames a missing unit, and a null unit that matches no rule is still written
            // back as an empty string.
            string value = valueData.Unit ?? string.Empty;
            string from = dataSanitisationDescription.From ?? string.Empty;
            string to = dataSanitisationDescription.To ?? string.Empty;

            // The comparison is invariant-culture and ignores case, so a From of m matches a unit
            // M; To is written exactly as given.
            valueData.Unit = value.Equals(from, StringComparison.InvariantCultureIgnoreCase) ? to : value;

            return valueData;
        }
        
        /// <summary>
        /// Works like the ValueData overload, but for an IndexedValue it checks IndexUnit and Unit
        /// separately: with From s and To sec, an index unit S and a unit s both become sec.
        /// </summary>
        private static IndexedValue SanitizeUnit(IndexedValue valueData, DataSanitisationDescription dataSanitisationDescription)
        {
            if (valueData == null)
            {
                return null;
            }

            if (dataSanitisationDescription == null ||
                dataSanitisationDescription.SanitizerType != SanitizerType.UnitSanitizer)
            {
                return valueData;
            }

            string indexUnit = valueData.IndexUnit ?? string.Empty;
            string unit = valueData.Unit ?? string.Empty;
            string from = dataSanitisationDescription.From ?? string.Empty;
            string to = dataSanitisationDescription.To ?? string.Empty;


            valueData.IndexUnit = indexUnit.Equals(from, StringComparison.InvariantCultureIgnoreCase) ? to : indexUnit;
            valueData.Unit = unit.Equals(from, StringComparison.InvariantCultureIgnoreCase) ? to : unit;

            return valueData;
        }

        /// <summary>
        /// Returns To when the code equals From, ignoring case, and otherwise returns the original
        /// code. Unlike the unit methods, a null code that matches nothing stays null.
        /// </summary>
        private static string SanitizeMacroCode(string value, DataSanitisationDescription dataSanitisationDescription)
        {

            if (dataSanitisationDescription == null ||
                    dataSanitisationDescription.SanitizerType != SanitizerType.CodeSanitizer)
            {
                return value;
            }

            // A null code counts as empty only for the match, so a rule with an empty From turns a
            // null code into To.
            string valueString = value ?? string.Empty;
            string from = dataSanitisationDescription.From ?? string.Empty;
            string to = dataSanitisationDescription.To ?? string.Empty;

            if (valueString.Equals(from, StringComparison.InvariantCultureIgnoreCase))
            {
                return to;
            }

            return value;
        }
    }
}
