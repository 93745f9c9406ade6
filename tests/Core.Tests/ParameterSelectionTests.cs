/*
 * Three Next steps over "a=1,b=2,c=3" select the value 3 at index 10, and one Previous must select
 * only 2 at index 6, not "b=2".
 */
using s_center2.ui;
using Xunit;

public class ParameterSelectionTests
{
    [Fact]
    public void PreviousSelectsOnlyTheValueOfTheEarlierPair()
    {
        const string text = "a=1,b=2,c=3";
        var third = new ParameterSelection(0, 0).Next(text).Next(text).Next(text);
        Assert.Equal((10, 1), (third.Start, third.Length));

        var second = third.Previous(text);
        Assert.Equal((6, 1), (second.Start, second.Length));
    }
}
