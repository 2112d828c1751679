/*
 * Checks that the GCHandle slots store, copy, retarget and free model objects, boxed enums and
 * strings, and that a freed slot, a wrong type or a never-written slot each fail with its own
 * exception.
 */
using System;
using DHI.Irrigation;
using DHI.MikeBasin.Common;
using DHI.MikeBasin.MBMHydroAdapter;
using Xunit;

public unsafe class SlotTests
{
    [Fact]
    public void ASlotHoldsAModelObjectThatACopyKeepsAfterTheOriginalIsFreed()
    {
        var simulation = new MBSimulation();
        SimulationHandle original, copy;
        Module1.AllocSimulation(&original, simulation);
        Assert.Same(simulation, Module1.ReadSimulation(&original));

        // The copy gets its own handle to the same object, so freeing the original, which zeroes
        // it, leaves the copy readable. Both slots must be freed.
        Module1.CopySimulation(&copy, &original);
        Module1.FreeSimulation(&original);

        Assert.Equal(0L, *(long*)&original);
        Assert.Same(simulation, Module1.ReadSimulation(&copy));
        Module1.FreeSimulation(&copy);
    }

    [Fact]
    public void WritingASlotLeavesAnEarlierCopyOnTheOldTarget()
    {
        Scheme first = new Scheme(), second = new Scheme();
        SchemeHandle slot, copy;
        // A freshly allocated scheme slot reads back null.
        Module1.AllocScheme(&slot);
        Assert.Null(Module1.ReadScheme(&slot));
        Module1.WriteScheme(&slot, first);
        Module1.CopySchemeHandle(&copy, &slot);

        // Rewriting the slot moves only this slot. The copy keeps the first scheme, which
        // GetIrrigationScheme also returns.
        Module1.WriteScheme(&slot, second);

        Assert.Same(second, Module1.ReadScheme(&slot));
        Assert.Same(first, Module1.GetIrrigationScheme(&copy));
        Module1.FreeSchemeHandle(&slot);
        Module1.FreeSchemeHandle(&copy);
        Assert.Equal(0L, *(long*)&slot);
    }

    [Fact]
    public void AnEnumIsStoredBoxedAndReadBackAndAssignedFromAnotherSlot()
    {
        NativeWrapperHandle slot, other;
        Module1.CreatePriorityTypeHandle(&slot);
        Module1.SetPriorityType(&slot, (PriorityType)3);
        Assert.Equal((PriorityType)3, Module1.GetPriorityType(&slot));

        Module1.CreatePriorityTypeHandle(&other);
        // This overload takes another slot and copies its boxed value, not its handle.
        Module1.SetPriorityType(&other, &slot);
        Assert.Equal((PriorityType)3, Module1.GetPriorityType(&other));
        Module1.FreePriorityTypeHandle(&slot);
        Module1.FreePriorityTypeHandle(&other);
    }

    [Fact]
    public void ReadingAFreedSlotOrATargetOfAnotherTypeThrows()
    {
        NativeRuleHandle slot;
        NativeRuleHandle* rules = Module1.CreateRuleDefsHandle(&slot);
        Assert.Null(Module1.GetRuleDefs(rules));
        Module1.FreeRuleDefsHandle(rules);
        // After the free, reading the slot throws InvalidOperationException instead of returning
        // null.
        Assert.Throws<InvalidOperationException>(() => Module1.GetRuleDefs(rules));

        NativeRecordHandle record;
        NativeRecordHandle* types = Module1.CreateObjectTypesHandle(&record, (ObjectTypes)1);
        // The slot holds a boxed ObjectTypes, so reading it as rule definitions fails at the cast.
        Assert.Throws<InvalidCastException>(() => Module1.GetRuleDefs((NativeRuleHandle*)types));
        Module1.FreeObjectTypesHandle(types);

        DataAccessPtr empty;
        var unwritten = (DataAccessPtr*)Module1.AllocDataAccess((DataAccessHandle*)&empty);
        // The slot was allocated but never written, so its target is null and ReadOptimization
        // throws instead of returning a default.
        Assert.Throws<NullReferenceException>(() => Module1.ReadOptimization(unwritten));
        Module1.FreeDataAccessHandle(unwritten);
    }

    [Fact]
    public void NativeValueHandleHooksCopyAndFreeTheirOwnHandles()
    {
        LanguageSupportPointer text;
        Module1.AllocString(&text, "river");
        var original = (ATL.NativeValueHandle*)&text;
        ATL.NativeValueHandle copy;

        // A LanguageSupportPointer read as a NativeValueHandle: CopyConstruct gives the copy its
        // own handle, and Destruct frees and zeroes the original. SetNodeFilename then leaves the
        // copy zeroed.
        ATL.NativeValueHandle.CopyConstruct(&copy, original);
        ATL.NativeValueHandle.Destruct(original);

        Assert.Equal(0L, *(long*)original);
        Assert.Equal("river", Module1.ReadString((LanguageSupportPointer*)&copy));
        Module1.SetNodeFilename(null, &copy);
        Assert.Equal(0L, *(long*)&copy);
    }
}
