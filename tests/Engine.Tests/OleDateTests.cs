/*
 * Checks the mapping between OLE dates, whose negative values count the time of day forward from a
 * negative day, and one continuous scale. For example, −1.25 (06:00 on day −1) maps to −0.75.
 */
using Xunit;

public class OleDateTests
{
    [Fact]
    public void NormalizeOleDateMapsDatesBeforeTheEpochOntoOneContinuousScale()
    {
        Assert.Equal(-0.75, Module1.NormalizeOleDate(-1.25));
        Assert.Equal(-1E-06, Module1.NormalizeOleDate(-1E-06));
    }

    [Fact]
    public void DenormalizeOleDateMirrorsNegativeValuesAroundTheirFloor()
    {
        Assert.Equal(-1.5, Module1.DenormalizeOleDate(-0.5));
        Assert.Equal(-1E-06, Module1.DenormalizeOleDate(-1E-06));
    }
}
