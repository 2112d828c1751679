/*
 * Keeps managed objects reachable from native structures by storing a GCHandle's pointer value in
 * an 8-byte slot, and adds time-series averaging and water-quality helpers. The handle structs'
 * copy and destroy hooks delegate to Module1 functions. For GCHandle slots, copying allocates a
 * fresh handle to the same target, and freeing releases the handle and zeroes the slot. Accessors
 * turn the slot back into a GCHandle and cast its Target to the expected type, while Create
 * functions allocate a handle to null that Set functions later point at a value.
 * GetRobustAverageValue splits an averaging window at the series' recorded bounds and weights each
 * part by its length.
 */
#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using DHI.Generic.MikeZero;
using DHI.MikeBasin.Common;
using DHI.MikeBasin.MBMHydroAdapter;

namespace ATL
{
    /// <summary>
    /// An 8-byte slot whose copy and destroy hooks keep GCHandle ownership one-to-one. Every copy
    /// gets its own handle, and every destruction frees exactly the handle in that slot.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct NativeValueHandle
    {
        /// <summary>
        /// Holds GCHandle.ToIntPtr(...).ToInt64() of the owned handle, or 0 after it has been
        /// freed.
        /// </summary>
        private long value;

        [SpecialName]
        public unsafe static void CopyConstruct(NativeValueHandle* p, NativeValueHandle* source)
        {
            global::Module1.CopyNativeValueHandle(p, source);
        }

        [SpecialName]
        public unsafe static void Destruct(NativeValueHandle* p)
        {
            global::Module1.FreeNativeValueHandle(p);
        }
    }
}

/// <summary>
/// Same slot pattern as NativeValueHandle; its hooks route to the problem-report handle copy and
/// free functions.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeBufferHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeBufferHandle* p, NativeBufferHandle* source)
    {
        global::Module1.CopyProblemReportHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeBufferHandle* p)
    {
        global::Module1.FreeProblemReportHandle(p);
    }
}

/// <summary>
/// Slot for a priority-type GCHandle; CreatePriorityTypeHandle fills it with a handle to null and
/// SetPriorityType retargets it.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeWrapperHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeWrapperHandle* p, NativeWrapperHandle* source)
    {
        global::Module1.CopyPriorityTypeHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeWrapperHandle* p)
    {
        global::Module1.FreePriorityTypeHandle(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeRecordHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeRecordHandle* p, NativeRecordHandle* source)
    {
        global::Module1.CopyObjectTypesHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRecordHandle* p)
    {
        global::Module1.FreeObjectTypesHandle(p);
    }
}

/// <summary>
/// StructLayout Size fixes the struct at 24 bytes although only one long field is declared, so
/// native code sees the full variant size.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
internal struct COleVariant
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(COleVariant* p, COleVariant* source)
    {
        global::Module1.CopyVariant(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(COleVariant* p)
    {
        // Destruction clears the variant in place through its tagVARIANT view rather than freeing
        // a GCHandle.
        global::Module1.VariantClear((tagVARIANT*)p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeBaseObjectHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeBaseObjectHandle* p, NativeBaseObjectHandle* source)
    {
        global::Module1.CopyBaseObjectHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeBaseObjectHandle* p)
    {
        global::Module1.FreeBaseObjectHandle(p);
    }
}

/// <summary>
/// Size is fixed at 32 bytes by StructLayout; copy and destroy go through CopyComError and
/// DestroyComError.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
internal struct _com_error
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(_com_error* p, _com_error* source)
    {
        global::Module1.CopyComError(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(_com_error* p)
    {
        global::Module1.DestroyComError(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeCopyHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeCopyHandle* p, NativeCopyHandle* source)
    {
        global::Module1.CopyRuleTypesHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeCopyHandle* p)
    {
        global::Module1.FreeRuleTypesHandle(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeRuleHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeRuleHandle* p, NativeRuleHandle* source)
    {
        global::Module1.CopyRuleDefsHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeRuleHandle* p)
    {
        global::Module1.FreeRuleDefsHandle(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeSeriesHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeSeriesHandle* p, NativeSeriesHandle* source)
    {
        global::Module1.CopyReservoir(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeSeriesHandle* p)
    {
        global::Module1.FreeReservoir(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeEntryHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeEntryHandle* p, NativeEntryHandle* source)
    {
        global::Module1.CopyResultsGroupHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeEntryHandle* p)
    {
        global::Module1.FreeResultsGroupHandle(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeResultHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeResultHandle* p, NativeResultHandle* source)
    {
        global::Module1.CopyCatchment(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeResultHandle* p)
    {
        global::Module1.FreeCatchmentHandle(p);
    }
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NativeLocationHandle
{
    private long value;

    [SpecialName]
    public unsafe static void CopyFrom(NativeLocationHandle* p, NativeLocationHandle* source)
    {
        global::Module1.CopyEumValueHandle(p, source);
    }

    [SpecialName]
    public unsafe static void Destroy(NativeLocationHandle* p)
    {
        global::Module1.FreeEumValueHandle(p);
    }
}

#pragma warning restore 1591

internal partial class Module1
{
    /// <summary>
    /// Rebuilds the GCHandle from the slot's stored value and casts its Target. A target of another
    /// type makes the cast throw InvalidCastException. A zeroed slot makes the IntPtr-to-GCHandle
    /// conversion throw InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static MbRuleDefs GetRuleDefs(NativeRuleHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MbRuleDefs)val.Target;
    }

    /// <summary>
    /// Copy hook for NativeCopyHandle. It writes into p and returns p so calls can be chained.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeCopyHandle* CopyRuleTypesHandle(NativeCopyHandle* p, NativeCopyHandle* source)
    {
        // A new handle is allocated instead of copying the long. If both slots held the same
        // handle, the second destroy would free a handle already freed.
        GCHandle val = (GCHandle)new IntPtr(*(long*)source);
        *(long*)p = GCHandle.ToIntPtr(GCHandle.Alloc(val.Target)).ToInt64();
        return p;
    }

    /// <summary>
    /// NativeValueHandle's copy hook: p gets its own new GCHandle to the target of source's.
    /// </summary>
    [SpecialName]
    internal unsafe static ATL.NativeValueHandle* CopyNativeValueHandle(ATL.NativeValueHandle* p, ATL.NativeValueHandle* source)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)source);
        *(long*)p = GCHandle.ToIntPtr(GCHandle.Alloc(val.Target)).ToInt64();
        return p;
    }

    /// <summary>
    /// NativeValueHandle's destroy hook: frees the slot's GCHandle and zeroes the slot.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void FreeNativeValueHandle(ATL.NativeValueHandle* p)
    {
        // Zeroing after Free means a later read or a second free fails at the IntPtr-to-GCHandle
        // conversion, instead of using a released handle.
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        val.Free();
        *(long*)p = 0L;
    }

    /// <summary>
    /// Same free-and-zero pattern as FreeNativeValueHandle, for a tri-state slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeTriStateHandle(TriStateHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        val.Free();
        *(long*)p = 0L;
    }

    /// <summary>
    /// Setting Target changes the handle's referent without touching the stored long, so every
    /// reader of this slot sees the new value. The slot must already hold an allocated handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static TriStateHandle* SetTriState(TriStateHandle* p, TriStateBoolean value)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        val.Target = value;
        return p;
    }

    /// <summary>
    /// Reads back whatever SetTriState last stored, cast to TriStateBoolean.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static TriStateBoolean GetTriState(TriStateHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (TriStateBoolean)val.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static MBAllocationRule GetAllocationRule(AllocationRuleHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBAllocationRule)val.Target;
    }

    /// <summary>
    /// Same body as GetAllocationRule; both return the object the slot's handle currently refers
    /// to.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static MBAllocationRule AccessAllocationRule(AllocationRuleHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBAllocationRule)val.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static MBSedimentFractions GetSedimentFractions(SedimentFractionsHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBSedimentFractions)val.Target;
    }

    /// <summary>
    /// Allocates a handle whose Target is null, so the slot is valid before SetPriorityType assigns
    /// the real value.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static NativeWrapperHandle* CreatePriorityTypeHandle(NativeWrapperHandle* p)
    {
        *(long*)p = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return p;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static NativeWrapperHandle* SetPriorityType(NativeWrapperHandle* p, PriorityType value)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        val.Target = value;
        return p;
    }

    /// <summary>
    /// Averages the series over [dTimeStart, dTimeEnd]. Only the parts of the window outside the
    /// recorded range are taken from an equivalent period, and each part is weighted by its
    /// duration. A window that starts before the record and ends after it is not split: the whole
    /// window goes to the equivalent-period average.
    /// </summary>
    internal unsafe static float GetRobustAverageValue(CTSPItemHandle* hItem, 
        double dTimeStart, double dTimeEnd)
    {
        double startTime = global::Module1.tspGetStartTime(hItem);
        double endTime = global::Module1.tspGetEndTime(hItem);
        // Ranges are half-open, so a time equal to the series end time counts as outside. A window
        // ending exactly at endTime therefore takes the partial branch, with an outside duration
        // of 0.
        bool startInRange = dTimeStart >= startTime && dTimeStart < endTime;
        bool endInRange = dTimeEnd >= startTime && dTimeEnd < endTime;
        float result;
        if (startInRange && endInRange)
        {
            result = Module1.tspGetAverageValue(hItem, dTimeStart, dTimeEnd);
        }
        else
        {
            if (startInRange)
            {
                Module1.tspGetAverageValue(hItem, dTimeStart, dTimeEnd);
                // Example with a record of [0, 10) and a window of [8, 14]. The inside part is 2
                // long and the outside part [10, 14] is 4 long. With an inside average of 3 and an
                // outside average of 6, the result is (6*4 + 3*2) / 6 = 5.
                double insideDuration = endTime - dTimeStart;
                float insideAverage = global::Module1.tspGetAverageValue(hItem, dTimeStart, endTime);
                double outsideDuration = dTimeEnd - endTime;
                float outsideAverage = GetAverage4EquivalentPeriode(hItem, endTime, dTimeEnd);
                result = (float)((outsideAverage * outsideDuration + insideAverage * insideDuration) / (outsideDuration + insideDuration));
            }
            else if (endInRange)
            {
                global::Module1.tspGetAverageValue(hItem, dTimeStart, dTimeEnd);
                // Mirror of the previous branch. The part before startTime comes from the
                // equivalent period, and [startTime, dTimeEnd] is averaged directly.
                double outsideDuration = startTime - dTimeStart;
                float outsideAverage = GetAverage4EquivalentPeriode(hItem, dTimeStart, startTime);
                double insideDuration = dTimeEnd - startTime;
                float insideAverage = global::Module1.tspGetAverageValue(hItem, startTime, dTimeEnd);
                result = (float)((insideAverage * insideDuration + outsideAverage * outsideDuration) / (insideDuration + outsideDuration));
            }
            else
            {
                // Neither end lies inside the record, so the full window, including any span over
                // the record, is averaged as one equivalent period.
                result = GetAverage4EquivalentPeriode(hItem, dTimeStart, dTimeEnd);
            }
        }

        return result;
    }

    /// <summary>
    /// Averages the series over the equivalent period of [dTimeStart, dTimeEnd]: the same dates
    /// moved by whole years into the recorded data. Without one, the period is averaged where it
    /// lies, which holds the series' end values.
    /// </summary>
    internal unsafe static float GetAverage4EquivalentPeriode(CTSPItemHandle* hItem, double dTimeStart, double dTimeEnd)
    {
        double equivalentStart;
        double equivalentEnd;
        // On a zero return, the output values are overwritten with the requested bounds before
        // they are read.
        if (global::Module1.tspFindEquivalentInterval(hItem, dTimeStart, dTimeEnd, &equivalentStart, &equivalentEnd) == 0)
        {
            equivalentStart = dTimeStart;
            equivalentEnd = dTimeEnd;
        }
        return global::Module1.tspGetAverageValue(hItem, equivalentStart, equivalentEnd);
    }

    /// <summary>
    /// Casts the slot's handle target to IEUMValue; a null target yields null.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static IEUMValue GetEumValue(NativeLocationHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (IEUMValue)val.Target;
    }

    /// <summary>
    /// Clears the variant through its tagVARIANT view, as COleVariant's destroy hook does.
    /// </summary>
    internal unsafe static void ClearVariant(_variant_t* variant)
    {
        Module1.VariantClear((tagVARIANT*)variant);
    }

    internal unsafe static void AddDemandRule(CMbWaterUserNode* pNodeIter, double* dRemainingDemand, 
        double RuleGlobalPriority, double* extraWaterFlushed)
    {
    }

    internal unsafe static void AddDemandRule(CMbWaterUserNode* pNodeIter, double* extraWaterFlushed)
    {
    }

    internal unsafe static void AddDemandRule(CMbWaterUserNode* pNodeIter)
    {
    }

    /// <summary>
    /// Gives the slot a valid handle to null so its target can be assigned later.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static GwUseTypeHandle* CreateWaterUseHandle(GwUseTypeHandle* p)
    {
        *(long*)p = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return p;
    }

    [SecuritySafeCritical]
    internal unsafe static MBWaterUser GetWaterUser(WaterUserHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBWaterUser)val.Target;
    }

    /// <summary>
    /// Same body as GetWaterUser.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static MBWaterUser AccessWaterUser(WaterUserHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBWaterUser)val.Target;
    }

    /// <summary>
    /// The pointer cast reads paramData as a CMbBaseObject from its first byte. The simulation
    /// start is therefore written at the offset the base layout defines.
    /// </summary>
    internal unsafe static void CMbWQParamData_InitBase(CMbWQParamData* paramData, ATL.COleDateTime simStart)
    {
        global::Module1.InitBaseObject((CMbBaseObject*)paramData, simStart);
    }

    /// <summary>
    /// The base object's initialisation: it keeps the simulation start time.
    /// </summary>
    internal unsafe static void InitBaseObject(CMbBaseObject* baseObject, ATL.COleDateTime simStart)
    {
        baseObject->simulationStart = simStart;
    }

    /// <summary>
    /// paramData is not read; only the handle slot is released and zeroed.
    /// </summary>
    internal unsafe static void CMbWQParamData_ReleaseBaseObject(CMbWQParamData* paramData, NativeBaseObjectHandle* pBaseObject)
    {
        global::Module1.FreeBaseObjectHandle(pBaseObject);
    }

    [SecuritySafeCritical]
    internal unsafe static MBWQParamData GetWqParamData(WqParamDataHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBWQParamData)val.Target;
    }

    /// <summary>
    /// Concentration is mass flux divided by flow, with zero flow giving 0 instead of a division.
    /// For example, 12 / 4 gives 3, and 12 / 0 gives 0.
    /// </summary>
    internal static double CMbWQParamData_ConvertToConcentration(double massflux, 
        double flowrate)
    {
        return (0.0 != flowrate) ? (massflux / flowrate) : 0.0;
    }

    /// <summary>
    /// Inverse of the concentration conversion apart from zero flow: concentration 3 at flow 4
    /// gives mass flux 12.
    /// </summary>
    internal static double CMbWQParamData_ConvertToMassflux(double conc, double flowrate)
    {
        return conc * flowrate;
    }

    /// <summary>
    /// Maps a numeric code by exact comparison: 2.0 gives eLinear, 3.0 gives eStepwise, and any
    /// other value, such as 1.0 or 2.5, gives eNone.
    /// </summary>
    internal static CMbWQModel.eSpatialVariation ToSpatialVariation(double spatialvariation)
    {
        return 2.0 == spatialvariation 
            ? CMbWQModel.eSpatialVariation.eLinear 
            : (3.0 == spatialvariation ? CMbWQModel.eSpatialVariation.eStepwise : CMbWQModel.eSpatialVariation.eNone);
    }

    internal unsafe static void CMbWQModel_Prepare(CMbWQModel* model)
    {
    }

    /// <summary>
    /// model is not read; the timestep is finalised through the module-level function.
    /// </summary>
    internal unsafe static void CMbWQModel_FinaliseTimestep(CMbWQModel* model)
    {
        Module1.finalise_timestep();
    }

    internal unsafe static CMIKEBASIN* CMIKEBASIN_Assign(CMIKEBASIN* p, CMIKEBASIN* source)
    {
        return p;
    }

    /// <summary>
    /// Same as CMbWQParamData_ReleaseBaseObject: the owner pointer is unused and the base-object
    /// slot is freed.
    /// </summary>
    internal unsafe static void CMbWQParamLocation_ReleaseBaseObject(CMbWQParamLocation* paramLocation, NativeBaseObjectHandle* pBaseObject)
    {
        global::Module1.FreeBaseObjectHandle(pBaseObject);
    }

    [SecuritySafeCritical]
    internal unsafe static MBWQParamLocation GetWqParamLocation(WqParamLocationHandle* p)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        return (MBWQParamLocation)val.Target;
    }

    /// <summary>
    /// Creates a string slot holding a handle to null; SetString later assigns the text.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static LanguageSupportPointer* CreateStringHandle(LanguageSupportPointer* p)
    {
        *(long*)p = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt64();
        return p;
    }

    /// <summary>
    /// The slot must come from CreateStringHandle first, because reading an unallocated (zero) slot
    /// makes the GCHandle conversion throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static LanguageSupportPointer* SetString(LanguageSupportPointer* p, string value)
    {
        GCHandle val = (GCHandle)new IntPtr(*(long*)p);
        val.Target = value;
        return p;
    }
}
