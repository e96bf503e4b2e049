/*
 * Checks pure helpers without a Host: the two percentage formats, and the int constants of
 * HxGuideCondition.
 */
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LogicTests
{
	[Fact]
	public void PercentagesScaleDecimalsAndKeepIntegers()
	{
		Assert.Equal("25%", HxPercentage.decimalToPercentage(0.25));
		Assert.Equal("25%", HxPercentage.integerToPercentage(25));
	}

	[Fact]
	public void GuideConditionsAreOneToThirtyOncePerName()
	{
		// Every public static int field counts. Sorted, they must equal 1 through 30 exactly, so a
		// repeated value or a gap fails.
		var values = typeof(HxGuideCondition).GetFields(BindingFlags.Public | BindingFlags.Static)
			.Where(f => f.FieldType == typeof(int)).Select(f => (int)f.GetValue(null)).OrderBy(v => v);
		Assert.Equal(Enumerable.Range(1, 30), values);
	}
}
