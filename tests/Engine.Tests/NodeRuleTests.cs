/*
 * Checks the lake's volume deficit against a three-row level–volume table, the river node's
 * demand, flushing and availability outputs, the base element's empty value, and values read
 * straight from the first bytes of settings and convergence memory.
 */
using Xunit;

public unsafe class NodeRuleTests
{
    private static double Deficit(double initialVolume, double targetLevel)
    {
        // The volume is interpolated linearly between rows. Level 15 gives 150, and 150 − 120 =
        // 30. Level 25 gives 300, and 300 − 120 = 180. Level 11 gives 110, which is below 120, so
        // the deficit is 0.
        double* levels = stackalloc[] { 10.0, 20.0, 30.0 };
        double* volumes = stackalloc[] { 100.0, 200.0, 400.0 };
        var lake = new CMbLakeReservoirNode { levelCount = 3, levels = levels, volumes = volumes };
        return Module1.ComputeVolumeDeficit(&lake, initialVolume, targetLevel);
    }

    [Fact]
    public void TheDeficitIsTheTargetLevelsVolumeAboveTheInitialVolume()
    {
        Assert.Equal(30.0, Deficit(120.0, 15.0), 9);
        Assert.Equal(180.0, Deficit(120.0, 25.0), 9);
        Assert.Equal(0.0, Deficit(120.0, 11.0));
    }

    [Fact]
    public void TheTableHoldsItsEndVolumesOutsideItsLevels()
    {
        // Above level 30 the volume stays at 400, and below level 10 it stays at 100.
        Assert.Equal(400.0, Deficit(0.0, 45.0));
        Assert.Equal(100.0, Deficit(0.0, 0.0));
    }

    [Fact]
    public void TheRiverNodeLeavesTheDemandAndFlushesNoWater()
    {
        var node = new CMbRiverNode();
        double remainingDemand = 12.5, extraWaterFlushed = 3.0;

        Module1.DistributeRemainingDemand(&node, &remainingDemand, 1.0, &extraWaterFlushed);
        Assert.Equal(12.5, remainingDemand);
        Assert.Equal(0.0, extraWaterFlushed);

        extraWaterFlushed = 3.0;
        Module1.FlushExtraWater(&node, &extraWaterFlushed);
        Assert.Equal(0.0, extraWaterFlushed);

        bool available = true;
        Module1.GetPriorityWaterAvailability((CMbBaseNode*)&node, &available, 1.0);
        Assert.False(available);
    }

    [Fact]
    public void TheBaseElementHasNoValue()
    {
        var element = new CMbBaseElement();
        Assert.False(Module1.HasElementValue(&element));
    }

    [Fact]
    public void SettingsAndConvergenceAreReadFromTheirFirstBytes()
    {
        int settings = 42;
        Assert.Equal(42, Module1.ReadSettingsValue((CMbSettings*)&settings));

        // Only the first byte decides the result. On a little-endian machine 0x100 has a zero low
        // byte, so it reads as not converged.
        long convergence = 1;
        Assert.True(Module1.IsConverged((MbTimeStepConvergence*)&convergence));
        convergence = 0x100;
        Assert.False(Module1.IsConverged((MbTimeStepConvergence*)&convergence));
    }
}
