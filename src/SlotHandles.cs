// The 8-byte native slots that Module1's members take. Each holds one GCHandle (or, for
// StdAxHandle and StdFkHandle, a pointer to a native object), like NativeRuleHandle.

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct TriStateHandle
{
    /// <summary>
    /// The whole slot is this one 64-bit value. The struct is fixed at 8 bytes to match the native
    /// slot, and Module1 and the tests reach the value by casting the slot's address to long*.
    /// </summary>
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct AllocationRuleHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct SedimentFractionsHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct GwUseTypeHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct WaterUserHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct WqParamDataHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct WqParamLocationHandle
{
    private long value;
}

/// <summary>
/// Holds a string. The tests read its address as ATL.NativeValueHandle, whose CopyConstruct gives a
/// copy its own handle and whose Destruct frees and zeroes this value, so both types must keep the
/// same 8-byte layout.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct LanguageSupportPointer
{
    private long value;
}

/// <summary>
/// Holds a raw address. GetEumValueHandle returns the stored value as is, and once ZeroEumValuePtr
/// has cleared it, reading raises a COMException with E_POINTER rather than returning null.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct EumValuePtr
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ProblemReportClassPtr
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ReachTimePtr
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct DisposablePtr
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct WaterLevelHandle
{
    private long value;
}

/// <summary>
/// Writing a new scheme into this slot changes only this slot. A copy taken earlier by
/// CopySchemeHandle keeps the old scheme, and freeing the slot zeroes it.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct SchemeHandle
{
    private long value;
}

/// <summary>
/// AllocDataAccess takes this slot's address and returns one that the tests read as a
/// DataAccessPtr, so both must stay the same size.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct DataAccessHandle
{
    private long value;
}

/// <summary>
/// Until something is written, the target is null, and ReadOptimization on it throws
/// NullReferenceException.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct DataAccessPtr
{
    private long value;
}

/// <summary>
/// Shares EumValuePtr's layout. Reading an empty slot through GetTypeHandle raises E_POINTER the
/// same way.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct NullableHandleB
{
    private long value;
}

/// <summary>
/// HasTarget also raises E_POINTER on an empty slot of this type, rather than answering false.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ExceptionHandlePtr
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ProgressFormHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct WqSimulationHandle
{
    private long value;
}

/// <summary>
/// Holds one handle. CopySimulation gives the copy its own handle to the same MBSimulation, so
/// freeing the original, which zeroes it, leaves the copy readable. Each slot must be freed
/// separately.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct SimulationHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct RiverNodeHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct IrrigationUserHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct HydropowerHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ReachHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ExternalUpdaterHandle
{
    private long value;
}

[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct ItemHandle
{
    private long value;
}

/// <summary>
/// Unlike the GCHandle slots, this one holds a native pointer. DeleteStdAxObject reads it as void*
/// and passes it to delete, which frees it with FreeHGlobal and skips null.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct StdAxHandle
{
    private long value;
}

/// <summary>
/// Like StdAxHandle, this holds the address of a native object, not a GCHandle.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct StdFkHandle
{
    private long value;
}
