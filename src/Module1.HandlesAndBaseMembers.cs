/*
 * Lets unmanaged model structures hold references to managed objects, and supplies default bodies
 * for many base-class members. A managed reference is kept as a GCHandle, and the IntPtr form of
 * that handle sits in the first pointer-sized field of a native slot. Create and Copy methods
 * allocate a handle. Set methods change the target of an existing handle, Get methods read the
 * target back with a cast, and Free methods release the handle and zero the slot. A slot therefore
 * has to be created or copied before it is set or read, and freed once when its owner is done with
 * it. The remaining members are COM and BSTR helpers, a date adjustment, and node, element and
 * object members that return fixed values or do nothing.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using DHI.Generic.MikeZero;

static partial class Module1
{
    /// <summary>
    /// Reads the first four bytes of the settings structure as an int; no other field is touched.
    /// </summary>
    internal static unsafe int ReadSettingsValue(CMbSettings *self)
    {
        return (*(int*)self);
    }

    /// <summary>
    /// Has an empty body, as ClearBaseObject and ReleaseBaseObject below do, so none of these three
    /// changes any state on the base object.
    /// </summary>
    internal static unsafe void ResetBaseObject(CMbBaseObject *self)
    {
        return;
    }

    internal static unsafe void ClearBaseObject(CMbBaseObject *self)
    {
        return;
    }

    internal static unsafe void ReleaseBaseObject(CMbBaseObject *self)
    {
        return;
    }

    /// <summary>
    /// Has an empty body, so the lookup table is left as it is.
    /// </summary>
    internal static unsafe void ResetLookupTable(CMbFastLookupTable *self)
    {
        return;
    }

    /// <summary>
    /// Writes a null pointer into the slot and returns the same address, so the call can be chained
    /// where the slot is initialised.
    /// </summary>
    internal static unsafe EumValuePtr* ZeroEumValuePtr(EumValuePtr *self)
    {
        *(IntPtr*)self = default(IntPtr);
        return self;
    }

    /// <summary>
    /// Reads the stored interface pointer; a null pointer is reported through _com_issue_error with
    /// the fixed code instead of being silently returned.
    /// </summary>
    internal static unsafe IEUMValue* GetEumValueHandle(EumValuePtr *self)
    {
        IEUMValue* result = (IEUMValue*)(*(IntPtr*)self);
        if (result == null)
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// Allocates a normal, non-pinned GCHandle for the report and stores its IntPtr form in the
    /// slot. The slot now owns that handle and needs FreeProblemReportHandle to release it.
    /// Anything already in the slot is overwritten without being freed.
    /// </summary>
    internal static unsafe NativeBufferHandle* CreateProblemReportHandle(NativeBufferHandle *self, DHI.MikeBasin.Data.IProblemReport value)
    {
        GCHandle handle = GCHandle.Alloc(value);
        *(void**)self = GCHandle.ToIntPtr(handle).ToPointer();
        return self;
    }

    /// <summary>
    /// Copying gives the destination its own new handle to the same target instead of sharing the
    /// source's handle. Source and destination are then freed independently, and freeing one leaves
    /// the other valid.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeBufferHandle* CopyProblemReportHandle(NativeBufferHandle *self, NativeBufferHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        // The stored pointer is reinterpreted as a GCHandle. This works because GCHandle is a
        // struct wrapping a single IntPtr, and the slot holds the same bit pattern that ToIntPtr
        // produced.
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. A second call would read a zero handle, which
    /// GCHandle.Free rejects with InvalidOperationException, so each created or copied slot is
    /// freed exactly once.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeProblemReportHandle(NativeBufferHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Data.IProblemReport GetProblemReport(NativeBufferHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        // The cast throws InvalidCastException if the target is some other type; a null target
        // comes back as null.
        return (DHI.MikeBasin.Data.IProblemReport)handle.Target;
    }

    /// <summary>
    /// Uses the same copy pattern as the problem-report slots: each destination gets a fresh handle
    /// pointing at the source's target.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeWrapperHandle* CopyPriorityTypeHandle(NativeWrapperHandle *self, NativeWrapperHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreePriorityTypeHandle(NativeWrapperHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Unlike the copy, this keeps the destination's existing handle and only changes its target.
    /// The destination must therefore already hold an allocated handle; no handle is allocated or
    /// freed here.
    /// </summary>
    internal static unsafe NativeWrapperHandle* SetPriorityType(NativeWrapperHandle *self, NativeWrapperHandle *source)
    {
        // The source value is read before the destination is touched, so assigning a slot to
        // itself just writes back the same target.
        DHI.MikeBasin.Common.PriorityType priorityType = GetPriorityType(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = priorityType;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.PriorityType GetPriorityType(NativeWrapperHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.PriorityType)handle.Target;
    }

    /// <summary>
    /// Delegates to DeleteStdAxObject with the same pointer.
    /// </summary>
    internal static unsafe void DisposeStdAxHandle(StdAxHandle *self)
    {
        DeleteStdAxObject(self);
    }

    /// <summary>
    /// Gives ObjectTypes slots the same fresh-handle copy as the other slot kinds.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRecordHandle* CopyObjectTypesHandle(NativeRecordHandle *self, NativeRecordHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeObjectTypesHandle(NativeRecordHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Works as the assignment for ObjectTypes slots, with the same requirement that the
    /// destination already holds a handle.
    /// </summary>
    internal static unsafe NativeRecordHandle* SetObjectTypesFromHandle(NativeRecordHandle *self, NativeRecordHandle *source)
    {
        DHI.MikeBasin.Common.ObjectTypes objectTypes = GetObjectTypes(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = objectTypes;
        return self;
    }

    [SpecialName]
    internal static unsafe ProblemReportClassPtr* CopyProblemReportClassHandle(ProblemReportClassPtr *self, ProblemReportClassPtr *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeProblemReportClassHandle(ProblemReportClassPtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.ObjectTypes GetObjectTypes(NativeRecordHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.ObjectTypes)handle.Target;
    }

    /// <summary>
    /// Reads the concrete ProblemReport class, whereas NativeBufferHandle slots are read as the
    /// IProblemReport interface.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Data.ProblemReport GetProblemReportClass(ProblemReportClassPtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Data.ProblemReport)handle.Target;
    }

    /// <summary>
    /// DumpObject, ResetObject, SerializeObject and the two-argument delete have empty bodies.
    /// Nothing is written to the dump context or archive, and no memory is freed.
    /// </summary>
    internal static unsafe void DumpObject(CObject *self, CDumpContext *dc)
    {
        return;
    }

    internal static unsafe void ResetObject(CObject *self)
    {
        return;
    }

    internal static unsafe void delete(void *pointer, void *placement)
    {
        return;
    }

    internal static unsafe void SerializeObject(CObject *self, CArchive *ar)
    {
        return;
    }

    /// <summary>
    /// Dates above -5.787037037037037E-06 are returned unchanged. For a more negative date, the
    /// fraction is mirrored about the whole-day value: for -1.25 the ceiling is -1, and -1 - (-1.25
    /// - -1) gives -0.75. A whole negative date such as -2.0 comes back as -2.0.
    /// </summary>
    internal static double NormalizeOleDate(double date)
    {
        if (date > -5.787037037037037E-06)
        {
            return date;
        }
        // Math.Ceiling moves a negative value toward zero, so wholeDays is the integer part and
        // date - wholeDays is the negative fraction.
        double wholeDays = Math.Ceiling(date);
        return wholeDays - (date - wholeDays);
    }

    internal static unsafe void ClearOleVariant(COleVariant *self)
    {
        // Hands the variant's memory to VariantClear as a tagVARIANT at the same address.
        VariantClear((tagVARIANT*)self);
    }

    internal static unsafe void* AllocateBytes(ulong nSize)
    {
        return @new(nSize);
    }

    internal static unsafe void ReleaseBstr(_bstr_t *self)
    {
        // The slot is read as a 64-bit value. Zero means no data block is attached, so nothing is
        // released; after a release the slot is zeroed, which makes a second call a no-op.
        ulong data = *(ulong*)self;
        if (data != 0UL)
        {
            ReleaseBstrData(data);
            *(IntPtr*)self = default(IntPtr);
        }
    }

    /// <summary>
    /// Lazily attaches an empty data block. If the slot is zero, 24 bytes are allocated,
    /// ConstructBstrData is called with 0 and false, and the result is stored in the slot before
    /// the null check.
    /// </summary>
    internal static unsafe char** GetBstrData(_bstr_t *self)
    {
        if (*(IntPtr*)self == default(IntPtr))
        {
            // The block is allocated raw and then constructed in place by ConstructBstrData. If
            // construction throws, the finally block below frees the raw memory so it does not leak.
            _bstr_t.Data_t* buffer = (_bstr_t.Data_t*)@new(24UL);
            _bstr_t.Data_t* data;
            bool constructed = false;
            try
            {
                if (buffer != null)
                {
                    data = ConstructBstrData(buffer, 0L, false);
                    constructed = true;
                }
                else
                {
                    // A null allocation is not an exception here. It still sets constructed, so
                    // the finally block skips delete, and the null then reaches the error call
                    // below.
                    data = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)buffer);
                }
            }
            *(IntPtr*)self = (IntPtr)data;
            // The slot is written before this check, so after a failed allocation it stays zero
            // and the next call tries the allocation again.
            if (data == null)
            {
                _com_issue_error(-2147024882);
            }
        }
        // On success the data block's address is returned reinterpreted as char**.
        return (char**)(*(IntPtr*)self);
    }

    internal static unsafe void ReleaseMemory(void *p)
    {
        // Calls the single-argument delete, not the two-argument overload with the empty body
        // above.
        delete(p);
    }

    internal static unsafe void ResetObjectState(CObject *self)
    {
        return;
    }

    internal static unsafe void ResetException(CException *self)
    {
        return;
    }

    /// <summary>
    /// The count is fixed at zero, so HasElementValue returns false for base elements.
    /// </summary>
    internal static unsafe int GetElementItemCount(CMbBaseElement *self)
    {
        return 0;
    }

    /// <summary>
    /// Reports that no item info is available and writes nothing through the output pointers, so
    /// they hold whatever the caller put there.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TryGetItemInfo(CMbBaseElement *self, int iItem, NativeValueHandle *pItemName, int *pEumDataType, int *pEumUnit)
    {
        return false;
    }

    /// <summary>
    /// Returns the fixed value -1E-30 for any state item index; the index is not range-checked.
    /// </summary>
    internal static unsafe double GetStateItemValue(CMbBaseElement *self, int iStateItem)
    {
        return -1E-30;
    }

    /// <summary>
    /// Ignores both the index and the value.
    /// </summary>
    internal static unsafe void SetStateItemValue(CMbBaseElement *self, int iStateItem, double value)
    {
        return;
    }

    /// <summary>
    /// Allocates a handle whose target is null. The slot is then valid for Set and Free calls
    /// before an ObjectTypes value is known, and GetObjectTypes sees null until a value is set.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeRecordHandle* CreateObjectTypesHandle(NativeRecordHandle *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    /// <summary>
    /// Changes the target of the existing handle in place. The slot must have been created first: a
    /// zero slot reads as an unallocated GCHandle, and setting Target on one throws
    /// InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeRecordHandle* SetObjectTypesHandle(NativeRecordHandle *self, DHI.MikeBasin.Common.ObjectTypes value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Copy for reach residence-time slots; like the other copies, it overwrites the destination
    /// with a new handle.
    /// </summary>
    [SpecialName]
    internal static unsafe ReachTimePtr* CopyReachTimeHandle(ReachTimePtr *self, ReachTimePtr *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeReachTimeHandle(ReachTimePtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Reads the source's target and assigns it into the destination's existing handle, as
    /// SetPriorityType does.
    /// </summary>
    internal static unsafe ReachTimePtr* SetReachTimeFromHandle(ReachTimePtr *self, ReachTimePtr *source)
    {
        DHI.MikeBasin.Common.ReachResidenceTimeCalcTypes reachResidenceTimeCalcTypes = GetReachTimeCalcTypes(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = reachResidenceTimeCalcTypes;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.ReachResidenceTimeCalcTypes GetReachTimeCalcTypes(ReachTimePtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.ReachResidenceTimeCalcTypes)handle.Target;
    }

    /// <summary>
    /// The base-node members from here return fixed values and ignore their arguments: false for
    /// flags and states, 0.0 for the measures, and null for the rule.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasNodeFlag(CMbBaseNode *self)
    {
        return false;
    }

    internal static unsafe double GetNodeMeasure1(CMbBaseNode *self)
    {
        return 0.0;
    }

    internal static unsafe double GetNodeMeasure2(CMbBaseNode *self)
    {
        return 0.0;
    }

    internal static unsafe double GetNodeMeasure3(CMbBaseNode *self)
    {
        return 0.0;
    }

    internal static unsafe double GetNodeMeasure4(CMbBaseNode *self)
    {
        return 0.0;
    }

    /// <summary>
    /// Ignores the value and returns 0.0; nothing is stored on the node.
    /// </summary>
    internal static unsafe double SetNodeMeasure(CMbBaseNode *self, double value)
    {
        return 0.0;
    }

    /// <summary>
    /// Returns 1.0 whatever the other node is, including null.
    /// </summary>
    internal static unsafe double GetNodeRatio(CMbBaseNode *self, CMbBaseNode *otherNode)
    {
        return 1.0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNodeStateActive(CMbBaseNode *self, int state)
    {
        return false;
    }

    /// <summary>
    /// Returns null, so callers have to handle a node with no rule.
    /// </summary>
    internal static unsafe CMbRule* GetNodeRule(CMbBaseNode *self)
    {
        return null;
    }

    internal static unsafe double GetNodeMeasure5(CMbBaseNode *self)
    {
        return 0.0;
    }

    internal static unsafe void ResetNode(CMbBaseNode *self)
    {
        return;
    }

    /// <summary>
    /// Returns 0.0 regardless of nowFulfilled.
    /// </summary>
    internal static unsafe double ApplyFulfilment(CMbBaseNode *self, double nowFulfilled)
    {
        return 0.0;
    }

    internal static unsafe void UpdateNode(CMbBaseNode *self)
    {
        return;
    }

    internal static unsafe double GetNodeMeasure6(CMbBaseNode *self)
    {
        return 0.0;
    }

    /// <summary>
    /// Always returns true for the lake reservoir, while the pool check below always returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLakeActive(CMbLakeReservoirNode *self)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPoolFull(CMbAllocationPoolReservoirNode *self)
    {
        return false;
    }

    /// <summary>
    /// Resets through the rule-curve reservoir, whose reset ends in the base node's empty
    /// ResetNode, so no fields change.
    /// </summary>
    internal static unsafe void ResetPoolNode(CMbAllocationPoolReservoirNode *self)
    {
        ResetRuleCurveReservoirNode((CMbRuleCurveReservoirNode*)self);
    }

    /// <summary>
    /// The rule-curve reservoir holds no state of its own here, so its reset is the base node's.
    /// </summary>
    internal static unsafe void ResetRuleCurveReservoirNode(CMbRuleCurveReservoirNode *self)
    {
        ResetNode((CMbBaseNode*)self);
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, in the same way as the other Free methods.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDisposableHandle(DisposablePtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Copies rule-definition slots with a fresh handle per destination.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeRuleHandle* CopyRuleDefsHandle(NativeRuleHandle *self, NativeRuleHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRuleDefsHandle(NativeRuleHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// RuleTypes values are kept in NativeCopyHandle slots, and GetRuleTypes below reads them back.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRuleTypesHandle(NativeCopyHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.RuleTypes GetRuleTypes(NativeCopyHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.RuleTypes)handle.Target;
    }

    /// <summary>
    /// Passes the BSTR pointer stored in the first field to SysFreeString.
    /// </summary>
    internal static unsafe void FreeComBstr(ATL.CComBSTR *self)
    {
        SysFreeString(*(char**)self);
    }

    /// <summary>
    /// Ignores the fraction count.
    /// </summary>
    internal static unsafe void SetElementFractions(CMbBaseElement *self, int nFractions)
    {
        return;
    }

    internal static unsafe void ResetElement(CMbBaseElement *self)
    {
        return;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasElementValue(CMbBaseElement *self)
    {
        // True only when the element's item count is positive; zero or a negative count gives false.
        return GetElementItemCount(self) > 0;
    }

    /// <summary>
    /// Creates a reach residence-time slot with a null target, ready for SetReachTimeHandle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ReachTimePtr* CreateReachTimeHandle(ReachTimePtr *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ReachTimePtr* SetReachTimeHandle(ReachTimePtr *self, DHI.MikeBasin.Common.ReachResidenceTimeCalcTypes value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Copies base-object slots with a fresh handle per destination.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeBaseObjectHandle* CopyBaseObjectHandle(NativeBaseObjectHandle *self, NativeBaseObjectHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeBaseObjectHandle(NativeBaseObjectHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// The cast throws InvalidCastException if the target is not an MBBaseObject.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.MBMHydroAdapter.MBBaseObject GetMbBaseObject(NativeBaseObjectHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.MBMHydroAdapter.MBBaseObject)handle.Target;
    }

    /// <summary>
    /// Copies results-group slots with a fresh handle per destination.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeEntryHandle* CopyResultsGroupHandle(NativeEntryHandle *self, NativeEntryHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeResultsGroupHandle(NativeEntryHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    internal static unsafe void ResetNodeState(CMbBaseNode *self)
    {
        return;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe CMbBaseNode* PassThroughNode(CMbBaseNode *self)
    {
        return self;
    }

    internal static unsafe void ClearNode(CMbBaseNode *self)
    {
        return;
    }

    /// <summary>
    /// Always reports no priority water by writing a zero byte through the output flag; the
    /// priority argument is ignored.
    /// </summary>
    internal static unsafe void GetPriorityWaterAvailability(CMbBaseNode *self, bool *hasAvailaiblePriorityWater, double RuleGlobalPriority)
    {
        *((sbyte*)hasAvailaiblePriorityWater) = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPriorityWaterAvailable(CMbBaseNode *self)
    {
        return false;
    }

    /// <summary>
    /// Does not keep the filename. It only releases the passed handle through
    /// FreeNativeValueHandle, so this call consumes the caller's handle.
    /// </summary>
    internal static unsafe void SetNodeFilename(CMbBaseNode *self, NativeValueHandle *FilenameNow)
    {
        FreeNativeValueHandle(FilenameNow);
    }

    [SpecialName]
    internal static unsafe GwUseTypeHandle* CopyWaterUseHandle(GwUseTypeHandle *self, GwUseTypeHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeWaterUseHandle(GwUseTypeHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Assigns the source's groundwater-use target into the destination's existing handle.
    /// </summary>
    internal static unsafe GwUseTypeHandle* SetWaterUseType(GwUseTypeHandle *self, GwUseTypeHandle *source)
    {
        DHI.MikeBasin.Common.WaterUserGWUseTypes waterUserGWUseTypes = GetWaterUseType(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = waterUserGWUseTypes;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.WaterUserGWUseTypes GetWaterUseType(GwUseTypeHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.WaterUserGWUseTypes)handle.Target;
    }

    [SpecialName]
    internal static unsafe WaterLevelHandle* CopyWaterLevelHandle(WaterLevelHandle *self, WaterLevelHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeWaterLevelHandle(WaterLevelHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    internal static unsafe WaterLevelHandle* SetWaterLevelMethods(WaterLevelHandle *self, WaterLevelHandle *source)
    {
        DHI.MikeBasin.Common.WaterLevelMethods waterLevelMethods = GetWaterLevelMethods(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = waterLevelMethods;
        return self;
    }

    /// <summary>
    /// Deletes the object whose pointer is stored in the first field; the field itself is not
    /// cleared.
    /// </summary>
    internal static unsafe void FreeStdFkHandle(StdFkHandle *self)
    {
        delete(*(void**)self);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Common.WaterLevelMethods GetWaterLevelMethods(WaterLevelHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Common.WaterLevelMethods)handle.Target;
    }

    internal static double AbsoluteValue(double value)
    {
        return Math.Abs(value);
    }

    /// <summary>
    /// Allocates the handle with the value already as its target, in one step instead of a create
    /// followed by SetObjectTypesHandle.
    /// </summary>
    internal static unsafe NativeRecordHandle* CreateObjectTypesHandle(NativeRecordHandle *self, DHI.MikeBasin.Common.ObjectTypes value)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
        return self;
    }

    /// <summary>
    /// Creates a ProblemReport class slot with a null target.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ProblemReportClassPtr* CreateProblemReportClassHandle(ProblemReportClassPtr *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    [SpecialName]
    internal static unsafe SchemeHandle* CopySchemeHandle(SchemeHandle *self, SchemeHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeSchemeHandle(SchemeHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeCatchmentHandle(NativeResultHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.MBMHydroAdapter.MBCatchment GetCatchment(NativeResultHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.MBMHydroAdapter.MBCatchment)handle.Target;
    }

    /// <summary>
    /// Has the same body as GetCatchment.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.MBMHydroAdapter.MBCatchment GetCatchmentValue(NativeResultHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.MBMHydroAdapter.MBCatchment)handle.Target;
    }

    /// <summary>
    /// Copies NativeLocationHandle slots with a fresh handle per destination.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeLocationHandle* CopyEumValueHandle(NativeLocationHandle *self, NativeLocationHandle *source)
    {
        IntPtr pointer = new IntPtr(*(void**)source);
        GCHandle sourceHandle = *(GCHandle*)(&pointer);
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(sourceHandle.Target)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeEumValueHandle(NativeLocationHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.Irrigation.Scheme GetIrrigationScheme(SchemeHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.Irrigation.Scheme)handle.Target;
    }

    /// <summary>
    /// Returns 0.0 for any node, and SetRiverFlow below stores nothing, so a set followed by a get
    /// still yields 0.0.
    /// </summary>
    internal static unsafe double GetRiverFlow(CMbRiverNode *self, CMbBaseNode *node)
    {
        return 0.0;
    }

    internal static unsafe void SetRiverFlow(CMbRiverNode *self, CMbBaseNode *node, double flow)
    {
        return;
    }

    internal static unsafe void ResetRiverNode(CMbRiverNode *self)
    {
        return;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe MbGlobalPrioritySourceInfo* PassThroughPrioritySource(MbGlobalPrioritySourceInfo *self)
    {
        return self;
    }

    /// <summary>
    /// Sets the target through a DataAccessHandle, while FreeDataAccessHandle takes a
    /// DataAccessPtr; both read the handle from the first pointer-sized field.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe DataAccessHandle* SetDataAccess(DataAccessHandle *self, DHI.MikeBasin.MBMHydroAdapter.MBDataAccess value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeDataAccessHandle(DataAccessPtr *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    /// <summary>
    /// Reads only the first byte of the convergence record, and any non-zero byte counts as
    /// converged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConverged(MbTimeStepConvergence *self)
    {
        return *((sbyte*)self) != 0;
    }

    /// <summary>
    /// Treats the start of the item definition as a NativeValueHandle and frees it, which relies on
    /// that handle being at offset zero.
    /// </summary>
    internal static unsafe void ReleaseItemDef(CMbOutputItemDefs.ItemDef *self)
    {
        FreeNativeValueHandle((NativeValueHandle*)self);
    }

    /// <summary>
    /// Ignores bOn.
    /// </summary>
    internal static unsafe void SetEngineEnabled(CMbEngine *self, [MarshalAs(UnmanagedType.U1)] bool bOn)
    {
        return;
    }

    /// <summary>
    /// Reads the pointer as a 64-bit value. A null value goes to _com_issue_error with the same
    /// code as GetEumValueHandle, and GetExceptionHandle below does the same.
    /// </summary>
    internal static unsafe _Type* GetTypeHandle(NullableHandleB *self)
    {
        _Type* result = (_Type*)(*(ulong*)self);
        if (result == null)
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    internal static unsafe _Exception* GetExceptionHandle(ExceptionHandlePtr *self)
    {
        _Exception* result = (_Exception*)(*(ulong*)self);
        if (result == null)
        {
            _com_issue_error(-2147467261);
        }
        return result;
    }

    /// <summary>
    /// Creates a problem-report slot with a null target, ready for SetProblemReportHandle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeBufferHandle* CreateNullProblemReportHandle(NativeBufferHandle *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeBufferHandle* SetProblemReportHandle(NativeBufferHandle *self, DHI.MikeBasin.Data.IProblemReport value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Reads the source through GetProblemReportValue, which has the same body as GetProblemReport,
    /// and assigns the result into the destination's existing handle.
    /// </summary>
    internal static unsafe NativeBufferHandle* SetProblemReportFromHandle(NativeBufferHandle *self, NativeBufferHandle *source)
    {
        DHI.MikeBasin.Data.IProblemReport problemReport = GetProblemReportValue(source);
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = problemReport;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe DHI.MikeBasin.Data.IProblemReport GetProblemReportValue(NativeBufferHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        return (DHI.MikeBasin.Data.IProblemReport)handle.Target;
    }

    /// <summary>
    /// Creates a rule-definition slot with a null target, which SetRuleDefs later fills.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeRuleHandle* CreateRuleDefsHandle(NativeRuleHandle *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe NativeRuleHandle* SetRuleDefs(NativeRuleHandle *self, DHI.MikeBasin.MBMHydroAdapter.MbRuleDefs value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }

    /// <summary>
    /// Progress-form slots go through one cycle: created here with a null target, retargeted by
    /// SetProgressForm, then freed by FreeProgressFormHandle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ProgressFormHandle* CreateProgressFormHandle(ProgressFormHandle *self)
    {
        *(void**)self = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeProgressFormHandle(ProgressFormHandle *self)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Free();
        *(IntPtr*)self = default(IntPtr);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ProgressFormHandle* SetProgressForm(ProgressFormHandle *self, DHI.MikeBasin.Data.IMbProgressForm value)
    {
        IntPtr pointer = new IntPtr(*(void**)self);
        GCHandle handle = *(GCHandle*)(&pointer);
        handle.Target = value;
        return self;
    }
}
