/*
 * Extension helpers for validation results, plus string and curve checks. The Add helpers tag each
 * message with a severity and a UI element descriptor. Contains and MostSeriousError then read
 * those lists so callers can decide whether to block or just show a message.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	public static class ValidationHelper
	{
		/// <summary>
		/// Okay is an alias with the same value as Monotonic, so a comparison against either name
		/// matches the same result.
		/// </summary>
		public enum CurveMonotonicResult
		{
			Monotonic,
			NonMonotonic,
			/// <summary>The name the Generate Time Curve panel (064) uses for Monotonic.</summary>
			Okay = Monotonic
		}

		/// <summary>
		/// The struct constraint keeps the descriptor a value type, such as an element enum, so
		/// descriptors compare by value in Contains.
		/// </summary>
		private static void Add<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, ErrorType errorType, string descriptionForUser, ErrorElementDescriptor errorDescriptor) where ErrorElementDescriptor : struct
		{
			errorList.Add(new ValidationError<ErrorElementDescriptor>(errorType, descriptionForUser, errorDescriptor));
		}
		public static void AddWarning<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, string descriptionForUser, ErrorElementDescriptor errorDescriptor) where ErrorElementDescriptor : struct
		{
			errorList.Add(ErrorType.Warning, descriptionForUser, errorDescriptor);
		}
		
		public static void AddError<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, string descriptionForUser, ErrorElementDescriptor errorDescriptor) where ErrorElementDescriptor : struct
		{
			errorList.Add(ErrorType.Error, descriptionForUser, errorDescriptor);			
		}

		public static void AddInformation<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, string descriptionForUser, ErrorElementDescriptor errorDescriptor) where ErrorElementDescriptor : struct
		{
			errorList.Add(ErrorType.Info, descriptionForUser, errorDescriptor);			
		}

		/// <summary>
		/// Matches only when both the severity and the UI element match. The overload below ignores
		/// the element.
		/// </summary>
		public static bool Contains<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, ErrorType errorType, ErrorElementDescriptor errorDescriptor) where ErrorElementDescriptor : struct
		{
			return errorList.Any(error => (error.ErrorType == errorType) && error.ErrorDescriptor.Equals(errorDescriptor));
		}

		public static bool Contains<ErrorElementDescriptor>(this List<ValidationError<ErrorElementDescriptor>> errorList, ErrorType errorType) where ErrorElementDescriptor : struct
		{
			return errorList.Any(error => (error.ErrorType == errorType));
		}

		/// <summary>
		/// Returns the first entry, in list order, from the highest severity present: Error, then
		/// Warning, then Info. Returns null for an empty list or one that holds none of these three
		/// types.
		/// </summary>
		public static ValidationError<ErrorElementDescriptor> MostSeriousError<ErrorElementDescriptor>(this IEnumerable<ValidationError<ErrorElementDescriptor>> errorList) where ErrorElementDescriptor : struct
		{
			ILookup<ErrorType, ValidationError<ErrorElementDescriptor>> errorsByType = errorList.ToLookup(error => error.ErrorType);

			if (errorsByType.Contains(ErrorType.Error))
			{
				return errorsByType[ErrorType.Error].First();
			}


			if (errorsByType.Contains(ErrorType.Warning))
			{
				return errorsByType[ErrorType.Warning].First();
			}


			if (errorsByType.Contains(ErrorType.Info))
			{
				return errorsByType[ErrorType.Info].First();
			}
			return null;
		}

		/// <summary>
		/// Uses double.TryParse with the current culture, so whether a decimal separator is
		/// accepted depends on the machine's settings.
		/// </summary>
		public static bool IsNumeric(this string text)
		{
			double result;
			return double.TryParse(text, out result);
		}

		/// <summary>
		/// True for any text that does not parse as a double, including null and "", not just the
		/// literal "NaN".
		/// </summary>
		public static bool IsNaN(this string text)
		{
			return !text.IsNumeric();
		}

		/// <summary>
		/// Requires the curve's Y values, paired with depths in metres, to increase strictly from
		/// point to point. Equal neighbours count as a failure: Y values 1, 2, 2 return
		/// NonMonotonic at the third point. A curve with zero or one point is Monotonic.
		/// </summary>
		public static CurveMonotonicResult ValidateCurveMonotonicity(ICurve curveToValidate)
		{
			XYPair[] arrayPointsMoDPerSP = LogicHelper.GetXYPairsFromCurveWithDepthsInMetres(curveToValidate)
														.Select(xy => new XYPair(xy.X, xy.Y))
														.ToArray();
			
			for (int i = 1; i < arrayPointsMoDPerSP.Length; i++)
			{
				if (arrayPointsMoDPerSP[i - 1].Y >= arrayPointsMoDPerSP[i].Y)
				{
					return CurveMonotonicResult.NonMonotonic;
				}
			}

			return CurveMonotonicResult.Monotonic;
		}
	}
}
