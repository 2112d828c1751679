using System;
using Xunit;

public unsafe class PeriodAverageTests
{
    // A daily series from 2001-01-01 whose value is its day number, so the average over a
    // period is the day number of the period's middle.
    private static readonly double Start = new DateTime(2001, 1, 1).ToOADate();

    private static float Average(int days, double from, double to)
    {
        var times = new double[days];
        var values = new float[days];
        for (int i = 0; i < days; i++)
        {
            times[i] = Start + i;
            values[i] = i;
        }
        fixed (double* t = times)
        fixed (float* v = values)
        {
            var series = new CTSPItemHandle { count = days, times = t, values = v };
            return Module1.GetRobustAverageValue(&series, Start + from, Start + to);
        }
    }

    [Fact]
    public void APeriodInsideTheDataGivesThePlainAverage()
    {
        Assert.Equal(15f, Average(425, 10, 20));
    }

    [Fact]
    public void APeriodPastTheEndMixesTheInsideAverageWithTheSameDatesAYearEarlier()
    {
        // Inside: days 414 to 424, average 419. Outside: days 424 to 429, a year earlier
        // days 59 to 64, average 61.5.
        Assert.Equal((419f * 10 + 61.5f * 5) / 15, Average(425, 414, 429), 3);
    }

    [Fact]
    public void APeriodBeforeTheStartMixesTheSameDatesAYearLaterWithTheInsideAverage()
    {
        // Outside: days -5 to 0, a year later days 360 to 365, average 362.5. Inside: days 0
        // to 10, average 5.
        Assert.Equal((362.5f * 5 + 5f * 10) / 15, Average(425, -5, 10), 3);
    }

    [Fact]
    public void APeriodWhollyAfterTheDataGivesTheAverageOfTheSameDatesAYearEarlier()
    {
        Assert.Equal(Average(425, 69, 79), Average(425, 434, 444));
        Assert.Equal(74f, Average(425, 434, 444));
    }

    [Fact]
    public void WithoutAnEquivalentPeriodTheSeriesHoldsItsEndValues()
    {
        Assert.Equal(29f, Average(30, 40, 50));
        Assert.Equal(0f, Average(30, -20, -10));
    }
}
