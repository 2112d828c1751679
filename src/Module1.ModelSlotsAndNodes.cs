/*
 * Keeps managed objects reachable from unmanaged handle slots by storing a GCHandle, widened to a
 * 64-bit integer, in the first eight bytes of each slot. For each kind of object, an Alloc method
 * roots a value (or null) and writes the handle into the slot. Copy roots the same object again
 * under a second handle, Write swaps the target of the handle already in a slot, Read turns the
 * stored integer back into a handle and casts its target, and Free releases the handle and zeroes
 * the slot. A slot must go through Alloc before Read, Write or Copy, and each handle made by Alloc
 * or Copy needs its own Free. The rest of the file holds COM and MFC error helpers, a date
 * transform, and lake and river node routines, including linear interpolation on a level–volume
 * table.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using DHI.Irrigation;
using DHI.MikeBasin.Common;
using DHI.MikeBasin.Data;
using DHI.MikeBasin.MBMHydroAdapter;

internal partial class Module1
{
	/// <summary>
	/// Rebuilds the GCHandle from the 64-bit value in the slot and casts its target. A slot holding
	/// zero makes the conversion to GCHandle throw, a target of another type makes the cast throw
	/// InvalidCastException, and a null target comes back as null.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IMbProgressForm ReadProgressForm(ProgressFormHandle* a)
	{
		return (IMbProgressForm)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Reads the slot exactly as ReadProgressForm does; the two differ only in name.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IMbProgressForm ReadProgressFormIndirect(ProgressFormHandle* a)
	{
		return (IMbProgressForm)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Roots null so the slot holds a live handle before any target is set. The slot's previous
	/// value is overwritten without being freed, so the slot must be empty or already released, or
	/// the old handle is lost.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static DataAccessHandle* AllocDataAccess(DataAccessHandle* a)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(null))).ToInt64();
		// Returns the same slot pointer so the call can be used as an expression.
		return a;
	}

	/// <summary>
	/// Free releases the GCHandle and then zeroes the slot, so HasTarget-style checks see the
	/// slot as empty afterwards. Calling Free again on the zeroed slot fails, because a zero handle
	/// cannot be freed.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeDataAccess(DataAccessHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Returns null if nothing has set a target since AllocDataAccess rooted null.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static MBDataAccess ReadDataAccess(DataAccessHandle* a)
	{
		return (MBDataAccess)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBDataAccess ReadDataAccessIndirect(DataAccessHandle* a)
	{
		return (MBDataAccess)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Unboxes the target as OptimizationModes, so a null target throws NullReferenceException
	/// instead of returning a default.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static OptimizationModes ReadOptimization(DataAccessPtr* a)
	{
		return (OptimizationModes)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Roots the string under a new handle, so it stays reachable until FreeString runs. A null
	/// string still yields a live handle whose target is null.
	/// </summary>
	internal unsafe static LanguageSupportPointer* AllocString(LanguageSupportPointer* a, string t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	/// <summary>
	/// Allocates a second, independent handle to the object the source slot refers to. The object
	/// is shared, not duplicated, and source and destination each need their own FreeString;
	/// freeing one leaves the other readable.
	/// </summary>
	internal unsafe static LanguageSupportPointer* CopyString(LanguageSupportPointer* a, LanguageSupportPointer* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		// Reuses target to hold the new handle; the source slot is left untouched.
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	/// <summary>
	/// Once this runs, the string can be collected unless another handle, such as one made by
	/// CopyString, or another reference still holds it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeString(LanguageSupportPointer* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Returns null for a handle that AllocString made from a null string.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string ReadString(LanguageSupportPointer* a)
	{
		return (string)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Like AllocDataAccess, it roots null, so ReadResultsGroup returns null until a target is set.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static NativeEntryHandle* AllocResultsGroup(NativeEntryHandle* a)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(null))).ToInt64();
		return a;
	}

	/// <summary>
	/// Follows the sharing rule of CopyString: after the call, both slots reach the same boxed
	/// value that the source holds.
	/// </summary>
	internal unsafe static WqSimulationHandle* CopyWqSimulation(WqSimulationHandle* a, WqSimulationHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWqSimulation(WqSimulationHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Unboxes the target, so a null target throws NullReferenceException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static WqSimulationModes ReadWqSimulationMode(WqSimulationHandle* a)
	{
		return (WqSimulationModes)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Each handle rooted here keeps the MBSimulation from being collected until FreeSimulation
	/// releases it.
	/// </summary>
	internal unsafe static SimulationHandle* AllocSimulation(SimulationHandle* a, MBSimulation t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static SimulationHandle* CopySimulation(SimulationHandle* a, SimulationHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeSimulation(SimulationHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static MBSimulation ReadSimulation(SimulationHandle* a)
	{
		return (MBSimulation)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Pairs with FreeSedimentFractions; CopySedimentFractions adds a handle that must be freed
	/// separately.
	/// </summary>
	internal unsafe static SedimentFractionsHandle* AllocSedimentFractions(SedimentFractionsHandle* a, MBSedimentFractions t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static SedimentFractionsHandle* CopySedimentFractions(SedimentFractionsHandle* a, SedimentFractionsHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeSedimentFractions(SedimentFractionsHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static WqParamLocationHandle* AllocWqParamLocation(WqParamLocationHandle* a, MBWQParamLocation t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static WqParamLocationHandle* CopyWqParamLocation(WqParamLocationHandle* a, WqParamLocationHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeWqParamLocation(WqParamLocationHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Same Alloc, Copy and Free pattern as the simulation slot: every handle written into a slot
	/// is released only by the matching Free.
	/// </summary>
	internal unsafe static WqParamDataHandle* AllocWqParamData(WqParamDataHandle* a, MBWQParamData t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static WqParamDataHandle* CopyWqParamData(WqParamDataHandle* a, WqParamDataHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWqParamData(WqParamDataHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// The handle stored here is what ReadRiverNode later converts back into the MBRiverNode.
	/// </summary>
	internal unsafe static RiverNodeHandle* AllocRiverNode(RiverNodeHandle* a, MBRiverNode t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static RiverNodeHandle* CopyRiverNode(RiverNodeHandle* a, RiverNodeHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeRiverNode(RiverNodeHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static WaterUserHandle* AllocWaterUser(WaterUserHandle* a, MBWaterUser t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static WaterUserHandle* CopyWaterUser(WaterUserHandle* a, WaterUserHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeWaterUser(WaterUserHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static IrrigationUserHandle* AllocIrrigationUser(IrrigationUserHandle* a, MBIrrigationUser t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static IrrigationUserHandle* CopyIrrigationUser(IrrigationUserHandle* a, IrrigationUserHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeIrrigationUser(IrrigationUserHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static HydropowerHandle* AllocHydropower(HydropowerHandle* a, MBHydropower t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static HydropowerHandle* CopyHydropower(HydropowerHandle* a, HydropowerHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeHydropower(HydropowerHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// A reservoir is kept in a NativeSeriesHandle slot, so this slot must be read with
	/// ReadReservoir and released with FreeReservoir.
	/// </summary>
	internal unsafe static NativeSeriesHandle* AllocReservoir(NativeSeriesHandle* a, MBReservoir t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static NativeSeriesHandle* CopyReservoir(NativeSeriesHandle* a, NativeSeriesHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeReservoir(NativeSeriesHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static ReachHandle* AllocReach(ReachHandle* a, MBReach t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static ReachHandle* CopyReach(ReachHandle* a, ReachHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeReach(ReachHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// A catchment is kept in a NativeResultHandle slot. The slot type names do not match the
	/// object kinds, so readers and writers have to be paired by object type.
	/// </summary>
	internal unsafe static NativeResultHandle* AllocCatchment(NativeResultHandle* a, MBCatchment t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static NativeResultHandle* CopyCatchment(NativeResultHandle* a, NativeResultHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	internal unsafe static AllocationRuleHandle* AllocAllocationRule(AllocationRuleHandle* a, MBAllocationRule t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static AllocationRuleHandle* CopyAllocationRule(AllocationRuleHandle* a, AllocationRuleHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeAllocationRule(AllocationRuleHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	internal unsafe static ExternalUpdaterHandle* AllocExternalUpdater(ExternalUpdaterHandle* a, MBExternalUpdater t)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(t))).ToInt64();
		return a;
	}

	internal unsafe static ExternalUpdaterHandle* CopyExternalUpdater(ExternalUpdaterHandle* a, ExternalUpdaterHandle* r)
	{
		IntPtr target = new IntPtr(*(long*)r);
		GCHandle gchandle = (GCHandle)target;
		target = (IntPtr)(GCHandle.Alloc(gchandle.Target));
		*(long*)a = target.ToInt64();
		return a;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeExternalUpdater(ExternalUpdaterHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	/// <summary>
	/// Reports whether the slot holds a nonzero handle value. It never looks at the handle's
	/// target, so a handle that roots null still counts.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasTarget(int @null, ExceptionHandlePtr* p)
	{
		// A nonzero first argument is passed to _com_issue_error with a fixed code before the slot
		// is examined.
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(long*)p != 0L;
	}

	/// <summary>
	/// Same contract as HasTarget, for a NullableHandleB slot.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasTargetB(int @null, NullableHandleB* p)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(long*)p != 0L;
	}

	/// <summary>
	/// Treats the safe-array wrapper as a VARIANT and clears it with VariantClear. The HRESULT that
	/// VariantClear returns is discarded.
	/// </summary>
	internal unsafe static void ClearSafeArray(COleSafeArray* a)
	{
		VariantClear((tagVARIANT*)a);
	}

	internal unsafe static void InitBuffer(BufferHandle* a)
	{
		// Passes true and a zero size to ResetBuffer.
		ResetBuffer(a, true, 0ul);
	}

	/// <summary>
	/// The inverse of NormalizeOleDate. Values above the small negative threshold are returned
	/// unchanged, so zero and tiny negative rounding noise pass through as they are. Below it the
	/// result is 2 * floor(date) - date. For example, -0.5 gives floor -1 and a result of -1.5.
	/// </summary>
	internal static double DenormalizeOleDate(double date)
	{
		// Zero and values just below it skip the transform, so only clearly negative dates are
		// changed.
		if (date > -5.787037037037037e-06)
		{
			return date;
		}
		double wholeDays = Math.Floor(date);
		// The result lies as far below floor(date) as date lies above it. For example, -2.25 is
		// 0.75 above -3 and becomes -3 - (-2.25) + (-3) = -3.75.
		return wholeDays - date + wholeDays;
	}

	internal unsafe static int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
	{
		// Calls the ANSI MessageBoxA with the text and caption as 8-bit strings and returns its
		// result unchanged.
		return MessageBoxA(hWnd, lpText, lpCaption, uType);
	}

	internal static void ThrowOnFailure(int hr)
	{
		// This one HRESULT is sent to AfxThrowMemoryException first. Every code, this one included
		// if that call returns, is then passed to AfxThrowOleException.
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	[SecuritySafeCritical]
	internal unsafe static MBExternalUpdater ReadExternalUpdater(ExternalUpdaterHandle* a)
	{
		return (MBExternalUpdater)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBHydropower ReadHydropower(HydropowerHandle* a)
	{
		return (MBHydropower)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Identical to ReadHydropower.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static MBHydropower ReadHydropowerIndirect(HydropowerHandle* a)
	{
		return (MBHydropower)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	internal static int _AfxInitManaged()
	{
		// Returns zero and does nothing else.
		return 0;
	}

	[SecuritySafeCritical]
	internal unsafe static IResultsGroupDefinition ReadResultsGroup(NativeEntryHandle* a)
	{
		return (IResultsGroupDefinition)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static IResultsGroupDefinition ReadResultsGroupIndirect(NativeEntryHandle* a)
	{
		return (IResultsGroupDefinition)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Sets the target of the handle already in the slot instead of allocating a new one, so the
	/// slot must come from a prior Alloc. The enum is boxed, and the slot's integer value is left
	/// unchanged.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static GwUseTypeHandle* WriteGwUseType(GwUseTypeHandle* a, WaterUserGWUseTypes t)
	{
		GCHandle gchandle = (GCHandle)(new IntPtr(*(long*)a));
		// GCHandle is a struct, but this local copy wraps the same runtime handle, so setting
		// Target here changes what every reader of the slot sees.
		gchandle.Target = t;
		return a;
	}

	/// <summary>
	/// Roots null, which gives WriteScheme a live handle to fill.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static SchemeHandle* AllocScheme(SchemeHandle* a)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(null))).ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SchemeHandle* WriteScheme(SchemeHandle* a, Scheme t)
	{
		GCHandle gchandle = (GCHandle)(new IntPtr(*(long*)a));
		gchandle.Target = t;
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static Scheme ReadScheme(SchemeHandle* a)
	{
		return (Scheme)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBIrrigationUser ReadIrrigationUser(IrrigationUserHandle* a)
	{
		return (MBIrrigationUser)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBIrrigationUser ReadIrrigationUserIndirect(IrrigationUserHandle* a)
	{
		return (MBIrrigationUser)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// WriteItem and ReadItem both depend on the handle this stores; FreeItem releases it.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ItemHandle* AllocItem(ItemHandle* a)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(null))).ToInt64();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeItem(ItemHandle* a)
	{
		((GCHandle)(new IntPtr(*(long*)a))).Free();
		*(long*)a = 0L;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ItemHandle* WriteItem(ItemHandle* a, Item t)
	{
		GCHandle gchandle = (GCHandle)(new IntPtr(*(long*)a));
		gchandle.Target = t;
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static Item ReadItem(ItemHandle* a)
	{
		return (Item)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Item ReadItemIndirect(ItemHandle* a)
	{
		return (Item)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Clamps a shortfall at zero. The result is how far the value GetVolumeAtLevel gives for
	/// TargetLevel lies above InitialVolume. For example, 150 against an InitialVolume of 120 gives
	/// 30, while 100 against 120 gives 0 rather than -20.
	/// </summary>
	internal unsafe static double ComputeVolumeDeficit(CMbLakeReservoirNode* a, double InitialVolume, double TargetLevel)
	{
		double result;
		// GetVolumeAtLevel is called again on the else branch, so it must return the same value for
		// the same TargetLevel, or the test and the result will disagree.
		if (0.0 > GetVolumeAtLevel(a, TargetLevel) - InitialVolume)
		{
			result = 0.0;
		}
		else
		{
			result = GetVolumeAtLevel(a, TargetLevel) - InitialVolume;
		}
		return result;
	}

	/// <summary>
	/// The lake's volume at a level, read from its level–volume table as straight lines between
	/// the table's points, holding the end volumes outside the table.
	/// </summary>
	internal unsafe static double GetVolumeAtLevel(CMbLakeReservoirNode* a, double level)
	{
		// The table needs at least one entry, because the first level is read before levelCount is
		// checked.
		if (level <= a->levels[0])
		{
			return a->volumes[0];
		}
		// Assumes levels ascend. The loop stops at the first level at or above the request, which
		// brackets the request with the level before it.
		for (int i = 1; i < a->levelCount; i++)
		{
			if (level <= a->levels[i])
			{
				// The previous step proved level > levels[i-1], so in an ascending table the
				// divisor is never zero, even when levels repeat. With levels 10 and 20 and
				// volumes 100 and 300, level 15 gives fraction 0.5 and volume 200.
				double fraction = (level - a->levels[i - 1]) / (a->levels[i] - a->levels[i - 1]);
				return a->volumes[i - 1] + fraction * (a->volumes[i] - a->volumes[i - 1]);
			}
		}
		// Also reached when levelCount is 1 and the level lies above the single entry.
		return a->volumes[a->levelCount - 1];
	}

	/// <summary>
	/// Ignores the node and returns 2 on every call.
	/// </summary>
	internal unsafe static int GetCodeTwo(CMbLakeReservoirNode* a)
	{
		return 2;
	}

	/// <summary>
	/// Leaves the node untouched.
	/// </summary>
	internal unsafe static void InitLakeState(CMbLakeReservoirNode* a)
	{
	}

	internal unsafe static void FinishLakeState(CMbLakeReservoirNode* a)
	{
	}

	/// <summary>
	/// Forwards to the base-element routine by reinterpreting the lake node pointer, so it sets the
	/// same field that routine sets.
	/// </summary>
	internal unsafe static void ApplyWqParamLocation(CMbLakeReservoirNode* a, CMbWQParamLocation* pParamLocation)
	{
		ApplyBaseElementWqParamLocation((CMbBaseElement*)a, pParamLocation);
	}

	/// <summary>
	/// The base element's routine: the element keeps its water-quality parameter location.
	/// </summary>
	internal unsafe static void ApplyBaseElementWqParamLocation(CMbBaseElement* a, CMbWQParamLocation* pParamLocation)
	{
		// Stores the pointer itself, not a copy of the location, so the location must stay valid
		// for as long as the element may use it. A null pointer is stored as it is.
		a->paramLocation = pParamLocation;
	}

	[SecuritySafeCritical]
	internal unsafe static MBReservoir ReadReservoir(NativeSeriesHandle* a)
	{
		return (MBReservoir)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBReservoir ReadReservoirIndirect(NativeSeriesHandle* a)
	{
		return (MBReservoir)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static WaterLevelHandle* AllocWaterLevel(WaterLevelHandle* a)
	{
		*(long*)a = ((IntPtr)(GCHandle.Alloc(null))).ToInt64();
		return a;
	}

	/// <summary>
	/// Like WriteGwUseType, it boxes the enum into the existing handle, so AllocWaterLevel must run
	/// first.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static WaterLevelHandle* WriteWaterLevel(WaterLevelHandle* a, WaterLevelMethods t)
	{
		GCHandle gchandle = (GCHandle)(new IntPtr(*(long*)a));
		gchandle.Target = t;
		return a;
	}

	[SecuritySafeCritical]
	internal unsafe static MBReach ReadReach(ReachHandle* a)
	{
		return (MBReach)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static MBReach ReadReachIndirect(ReachHandle* a)
	{
		return (MBReach)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}

	/// <summary>
	/// Same contract as HasTarget, for an EumValuePtr slot.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasTargetC(int @null, EumValuePtr* p)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		return *(long*)p != 0L;
	}

	/// <summary>
	/// Leaves the node untouched.
	/// </summary>
	internal unsafe static void InitRiverNode(CMbRiverNode* a)
	{
	}

	/// <summary>
	/// The river node adds nothing of its own. It passes all four arguments to the base-node
	/// routine, which ignores RuleGlobalPriority.
	/// </summary>
	internal unsafe static void DistributeRemainingDemand(CMbRiverNode* a, double* remainingDemand, double RuleGlobalPriority, double* extraWaterFlushed)
	{
		DistributeBaseNodeRemainingDemand((CMbBaseNode*)a, remainingDemand, RuleGlobalPriority, extraWaterFlushed);
	}

	/// <summary>
	/// Forwards to the base-node flush, so extraWaterFlushed ends up as zero.
	/// </summary>
	internal unsafe static void FlushExtraWater(CMbRiverNode* a, double* extraWaterFlushed)
	{
		FlushBaseNodeExtraWater((CMbBaseNode*)a, extraWaterFlushed);
	}

	/// <summary>
	/// The base node's demand routine. The base node has no water of its own, so the remaining
	/// demand stays as it is and no extra water is flushed.
	/// </summary>
	internal unsafe static void DistributeBaseNodeRemainingDemand(CMbBaseNode* a, double* remainingDemand, double RuleGlobalPriority, double* extraWaterFlushed)
	{
		*extraWaterFlushed = 0.0;
	}

	/// <summary>
	/// The base node's flush: it has no water of its own, so it flushes none.
	/// </summary>
	internal unsafe static void FlushBaseNodeExtraWater(CMbBaseNode* a, double* extraWaterFlushed)
	{
		*extraWaterFlushed = 0.0;
	}

	/// <summary>
	/// Reads like the other Read methods: a null target gives null, and a target of another type
	/// throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static MBRiverNode ReadRiverNode(RiverNodeHandle* a)
	{
		return (MBRiverNode)((GCHandle)(new IntPtr(*(long*)a))).Target;
	}
}
