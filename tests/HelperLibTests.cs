/*
 * xUnit tests for HelperLib. They check that ControlParameter refuses names with an underscore and
 * follows its option flags, that EqualContent compares by content, and that MapValue maps linearly
 * between ranges. Those ranges include reversed, negative and fractional ones.
 */
using System;
using HelperLib;
using Xunit;

public class HelperLibTests
{
    [Fact]
    public void ControlParameterRefusesUnderscoreAndFollowsOptionFlags()
    {
        // An underscore in the name must throw ArgumentException from the constructor.
        Assert.Throws<ArgumentException>(() => new ControlParameter("Back_Color", typeof(int)));

        ControlParameter standard = new ControlParameter("Size", typeof(int));
        Assert.True(standard.IsVisible);
        Assert.False(standard.IsReadonly);
        // Options combine as bit flags, and each flag works on its own.
        ControlParameter hidden = new ControlParameter("Size", typeof(int), EControlParameterOptions.HIDDEN | EControlParameterOptions.READONLY);
        Assert.False(hidden.IsVisible);
        Assert.True(hidden.IsReadonly);
    }

    [Fact]
    public void EqualContentComparesBySerialisedContent()
    {
        Assert.True(EqualContent.Equals(new ControlParameter("Size", typeof(int)), new ControlParameter("Size", typeof(int))));
        // Same name but a different type must compare unequal, so the type takes part in the
        // comparison.
        Assert.False(EqualContent.Equals(new ControlParameter("Size", typeof(int)), new ControlParameter("Size", typeof(long))));
        // Two nulls are equal, and null against a value is not.
        Assert.True(EqualContent.Equals(null, null));
        Assert.False(EqualContent.Equals(null, 1));
    }

    /// <summary>
    /// Arguments are value, inMin, inMax, outMin, outMax, expected; row three maps 0 in the
    /// reversed range 10..0 to 100, and row four maps 5, the middle of 0..10, to 0 in -100..100.
    /// </summary>
    [Theory]
    [InlineData(5, 5, 10, 0, 100, 0)]
    [InlineData(10, 10, 0, 0, 100, 0)]
    [InlineData(0, 10, 0, 0, 100, 100)]
    [InlineData(5, 0, 10, -100, 100, 0)]
    public void MapValueMapsInMinToOutMinAndInMaxToOutMax(int value, int inMin, int inMax, int outMin, int outMax, int expected)
    {
        // MapValue takes its ranges as min then max, the reverse of RuleOfThree's max-then-min
        // order.
        Assert.Equal(expected, HelperFunctions.MapValue(value, inMin, inMax, outMin, outMax, typeof(int)));
    }

    [Fact]
    public void MapValueScalesFractionalAndNegativeInputRanges()
    {
        // 0 is the midpoint of -2.5..2.5, so it gives 50; 128 in 0..255 gives 128/255 ≈ 0.502.
        Assert.Equal(50.0, (double)HelperFunctions.MapValue(0, -2.5, 2.5, 0, 100, typeof(double)), 9);
        Assert.Equal(0.502, (double)HelperFunctions.MapValue(128, 0, 255, 0, 1, typeof(double)), 3);
    }
}
