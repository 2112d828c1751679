/*
 * Tests a water-quality interop layer through static Module1 calls on pointers to local values.
 * They cover converting between mass flux and concentration, mapping numeric codes to spatial
 * variations, storing a start time, releasing base-object handle slots, and attaching a parameter
 * location to a lake. Each test builds its own values, so no state is shared between tests.
 */
using System;
using System.Runtime.InteropServices;
using DHI.MikeBasin.MBMHydroAdapter;
using Xunit;

public unsafe class WaterQualityTests
{
    [Fact]
    public void AMassFluxOverAFlowGivesTheConcentrationAndBack()
    {
        // 50 mass flux over a flow of 10 gives 5, and 5 times 10 gives back 50.
        Assert.Equal(5.0, Module1.CMbWQParamData_ConvertToConcentration(50.0, 10.0));
        Assert.Equal(50.0, Module1.CMbWQParamData_ConvertToMassflux(5.0, 10.0));
        // A zero flow must give 0 rather than the infinity that 50 / 0 would yield.
        Assert.Equal(0.0, Module1.CMbWQParamData_ConvertToConcentration(50.0, 0.0));
    }

    [Fact]
    public void OnlyCodesTwoAndThreeGiveASpatialVariation()
    {
        Assert.Equal(CMbWQModel.eSpatialVariation.eLinear, Module1.ToSpatialVariation(2.0));
        Assert.Equal(CMbWQModel.eSpatialVariation.eStepwise, Module1.ToSpatialVariation(3.0));
        // Codes are matched exactly, so 2.5 and NaN both fall through to eNone.
        Assert.Equal(CMbWQModel.eSpatialVariation.eNone, Module1.ToSpatialVariation(2.5));
        Assert.Equal(CMbWQModel.eSpatialVariation.eNone, Module1.ToSpatialVariation(double.NaN));
    }

    [Fact]
    public void InitBaseKeepsTheStartTimeInTheParamDataBasePart()
    {
        var paramData = new CMbWQParamData();
        var start = new ATL.COleDateTime { date = 36892.25 };

        Module1.CMbWQParamData_InitBase(&paramData, start);

        Assert.Equal(36892.25, paramData.baseObject.simulationStart.date);
    }

    [Fact]
    public void ReleasingTheBaseObjectFreesItsSlot()
    {
        // Native code fills a base-object slot with a GCHandle of its own.
        var baseObject = new MBBaseObject();
        NativeBaseObjectHandle slot, copy;
        *(IntPtr*)&slot = GCHandle.ToIntPtr(GCHandle.Alloc(baseObject));
        NativeBaseObjectHandle.CopyFrom(&copy, &slot);
        Assert.Same(baseObject, Module1.GetMbBaseObject(&copy));

        // A null owner is passed, so the release works from the slot alone.
        Module1.CMbWQParamData_ReleaseBaseObject(null, &slot);
        Module1.CMbWQParamLocation_ReleaseBaseObject(null, &copy);

        // Both slots are read as raw 64-bit values, and zero means each handle was cleared.
        Assert.Equal(0L, *(long*)&slot);
        Assert.Equal(0L, *(long*)&copy);
    }

    [Fact]
    public void TheLakeKeepsItsParamLocation()
    {
        var lake = new CMbLakeReservoirNode();
        var location = new CMbWQParamLocation();

        Module1.ApplyWqParamLocation(&lake, &location);

        // Compares addresses, so the lake must keep a pointer to this location and not a copy of
        // it.
        Assert.True(lake.baseElement.paramLocation == &location);
    }

    [Fact]
    public void FinaliseTimestepRunsThroughTheProcessMatrixServer()
    {
        // Passes null and asserts nothing, so the test only checks that the call returns without
        // throwing.
        Module1.CMbWQModel_FinaliseTimestep(null);
    }
}
