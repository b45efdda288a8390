/*
 * Marks any element with a category that CategoryAttribute uses for grouping.
 */
using System;
using System.ComponentModel;

namespace evrilix.ListLabel19
{
	[AttributeUsage(AttributeTargets.All)]
	public class LlCategoryAttribute : CategoryAttribute
	{
		public LlCategoryAttribute(string category) : base(category)
		{
		}
	}
} // namespace
