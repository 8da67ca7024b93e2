using System.Collections.Generic;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using System;



namespace GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior
{
	/// <summary>
	/// Capable of building expression-string for ElevationLock category.
	/// </summary>
	public class ElevationLockExpressionBuilderBehavior : IExpresssionBuilderBehavior
	{
		/// <summary>
		/// Provides a string for selecting well with well elevation lock.
		/// Ex: b.Well.LoadFormat!=null && ((int)b.Well.LoadFormat & 0x01) != 0
		/// </summary>
		public IEnumerable<string> BuildExpressionString(Category.Category category, Operator @operator, params object[] values)
		{
			if(@operator.Equals(Operator.IsTrue))
			{
				// Bit 0 of LoadFormat is tested.
				yield return "b.Well.LoadFormat!=null && ((int)b.Well.LoadFormat & 0x01) != 0";
				
			}
			else
			{
				// This is the exact negation of the true case, so a null LoadFormat counts as not
				// locked.
				yield return "b.Well.LoadFormat==null || ((int)b.Well.LoadFormat & 0x01) == 0";
			}
		}
		public IEnumerable<string> BuildExpressionStringForAll(Category.Category category, Operator @operator, List<object[]> valuesList)
		{
			// "true" leaves the combined filter unrestricted.
			yield return "true";
		}

		public IEnumerable<string> BuildTwoCategoryExpressionString(Category.Category category,
			IEnumerable<string> categoryExpressionGroup,
			IEnumerable<string> subcategoryExpressionStrings,
			Operator subcategoryOperator)
		{
			throw new NotImplementedException();
		}
	}
}
