/*
 * Declares the managed entry points into native code for a process-matrix simulation library, for
 * Windows, C runtime and COM/OLE calls, for ATL/MFC string, file and archive helpers, for
 * time-series and data-file routines, and for a nonlinear optimizer. The first block binds by
 * DllImport to exports of one named DLL with the cdecl convention. Everything after it is marked
 * MethodImplOptions.Unmanaged, so those bodies are native code rather than a library looked up by
 * name at run time. Many native objects are handled as construct and destroy pairs that take the
 * object's storage as a pointer. The static fields at the end are kept at fixed addresses so that
 * native code can hold pointers to them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using ATL;

internal unsafe partial class Module1
{
	/// <summary>
	/// Each import from ProcessMatrixServer_native2.dll is bound on its first call. If the DLL
	/// cannot be loaded the call throws DllNotFoundException, and a missing export throws
	/// EntryPointNotFoundException. Cdecl means the caller removes the arguments, and this must
	/// match the native declaration on 32-bit x86. The count comes back through the pointer, so the
	/// caller passes the address of a local, as in int n; get_variable_count(t, s, &amp;n). The int
	/// return is the native result, passed back unchanged.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "get_variable_count", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_variable_count(int VarType, int nthSpecie, int* count);

	/// <summary>
	/// Takes a single int selector. The values it accepts are defined only on the native side, so
	/// nothing is range-checked here.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_integration_method", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_integration_method(int newVal);

	/// <summary>
	/// Unlike set_value and get_value, this takes no list_idx: only vector_idx and the value.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_volume", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_volume(int vector_idx, double value);

	/// <summary>
	/// Time, step size and list index are all passed on every call. They are plain doubles and an
	/// int copied by value, independent of anything set earlier through set_time or set_wq_delta_t.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "calculate_vector", CallingConvention = CallingConvention.Cdecl)]
	public static extern int calculate_vector(double t, double delta_t, int list_idx);

	/// <summary>
	/// Takes three ints by value and returns the native int result; no pointer is involved, so
	/// nothing is written back.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_location_info", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_location_info(int id2d_info, int id_b_info, int layer_info);

	/// <summary>
	/// Takes no arguments, so it can act only on state the native library already holds.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "finalise_timestep", CallingConvention = CallingConvention.Cdecl)]
	public static extern int finalise_timestep();

	/// <summary>
	/// The double is copied by value; the native side receives the number, not a reference to any
	/// managed variable.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_wq_delta_t", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_wq_delta_t(double delta_t);

	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_time", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_time(double t);

	/// <summary>
	/// Takes the time as its only argument. Like finalise_timestep, it carries no list or vector
	/// index.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "prepare_timestep", CallingConvention = CallingConvention.Cdecl)]
	public static extern int prepare_timestep(double acttime);

	/// <summary>
	/// The length is passed separately from the one-byte text pointer, so the native side is told
	/// how many bytes to read. If the bytes live in a managed array, it must be pinned with fixed
	/// for the duration of the call, for example fixed (sbyte* p = bytes)
	/// define_Vector_Information(i, bytes.Length, p).
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "define_Vector_Information", CallingConvention = CallingConvention.Cdecl)]
	public static extern int define_Vector_Information(int list_idx, int info_len, sbyte* info_string);

	/// <summary>
	/// Takes the same list_idx that set_value, get_value, set_initial_value and calculate_vector
	/// use, together with a length for the vector.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "define_vector", CallingConvention = CallingConvention.Cdecl)]
	public static extern int define_vector(int list_idx, int vector_length);

	/// <summary>
	/// Takes an int count and returns the native int result.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "create_vector_list", CallingConvention = CallingConvention.Cdecl)]
	public static extern int create_vector_list(int no_of_vectors);

	/// <summary>
	/// The bool return has no MarshalAs, so it is marshalled as a four-byte Win32 BOOL: any nonzero
	/// value becomes true. Contrast this with IsBufferEmpty below, which is marshalled as one byte.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "EraseECOLabInstance", CallingConvention = CallingConvention.Cdecl)]
	public static extern bool EraseECOLabInstance(int del);

	/// <summary>
	/// The caller owns the name buffer and passes its size alongside it. For example, with sbyte*
	/// buf = stackalloc sbyte[64] the call passes 64 as buflen, so the native side knows the limit
	/// it may write to.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "get_variable_name", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_variable_name(int VarType, int nthVar, int nthSpecie, int buflen, sbyte* namebuffer);

	/// <summary>
	/// One call writes one double through detail_value, chosen by detail_ID. Reading several
	/// details means one call per ID, each into its own writable double.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "get_variable_details", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_variable_details(int VarType, int nthVar, int nthSpecie, int detail_ID, double* detail_value);

	/// <summary>
	/// No CharSet is given, so the string is marshalled as a null-terminated ANSI copy. The
	/// marshaller frees that temporary buffer after the call returns, so the native side must not
	/// keep the pointer.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "load_process_matrix", CallingConvention = CallingConvention.Cdecl)]
	public static extern int load_process_matrix(string filename);

	/// <summary>
	/// No other import from this DLL takes an instance argument; the active instance is read here
	/// and set through SetActiveECOLabInstance.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "GetActiveECOLabInstance", CallingConvention = CallingConvention.Cdecl)]
	public static extern int GetActiveECOLabInstance();

	/// <summary>
	/// Uses the same list_idx, vector_idx and var_id triple as set_value and set_initial_value. The
	/// result is written through the double pointer, which must address writable storage, such as
	/// &amp;local.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "get_value", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_value(int list_idx, int vector_idx, int var_id, double* value);

	/// <summary>
	/// Has exactly the same parameter shape as set_value but is a separate native export, so the
	/// two are not interchangeable by signature alone.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_initial_value", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_initial_value(int list_idx, int vector_idx, int var_id, double initial_value);

	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "set_value", CallingConvention = CallingConvention.Cdecl)]
	public static extern int set_value(int list_idx, int vector_idx, int var_id, double value);

	/// <summary>
	/// Takes no arguments and returns the native int result.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "unload_process_matrix", CallingConvention = CallingConvention.Cdecl)]
	public static extern int unload_process_matrix();

	/// <summary>
	/// Returns void, so there is no status to check after changing the active instance.
	/// </summary>
	[DllImport("ProcessMatrixServer_native2.dll", EntryPoint = "SetActiveECOLabInstance", CallingConvention = CallingConvention.Cdecl)]
	public static extern void SetActiveECOLabInstance(int active);

	/// <summary>
	/// A Windows pointer-encoding call that undoes EncodePointer, using a secret kept per process,
	/// so it only reverses pointers encoded in the same process. The ReliabilityContract allows it
	/// inside constrained execution regions. SuppressUnmanagedCodeSecurity skips the caller
	/// permission stack walk on the .NET Framework.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// The counterpart of DecodePointer. The attribute order differs from the one above, but
	/// attribute order has no effect.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// MarshalAs U1 reads the bool as a single byte. Without it, the default four-byte BOOL
	/// marshalling would read three bytes beyond the native return value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsBufferEmpty(AtlBufferHandle* unnamedParameter1);

	/// <summary>
	/// CompareText and CompareTextNoCase have the same shape: a NativeValueHandle* and one-byte
	/// text in, an int comparison result out.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CompareText(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// Each of the two text pointers is followed by an int, so both pieces are passed with explicit
	/// lengths rather than relying on terminators.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ConcatenateBuffer(AtlBufferHandle* unnamedParameter1, sbyte* unnamedParameter2, int unnamedParameter3, sbyte* unnamedParameter4, int unnamedParameter5);

	/// <summary>
	/// ConstructString has six overloads. C# picks one by the argument types after the first
	/// pointer: an IAtlStringMgr*, char* wide text, sbyte* one-byte text, another
	/// NativeValueHandle*, a single sbyte plus an int count, or nothing. For example, passing a
	/// char* selects the wide-text overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1, IAtlStringMgr* unnamedParameter2);

	/// <summary>
	/// Returns the IAtlStringMgr* type that the ConstructString overload above and ConstructBuffer
	/// both accept.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IAtlStringMgr* GetStringManager(NativeValueHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CompareTextNoCase(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void NativeCleanup();

	/// <summary>
	/// Releases through an sbyte* with no length or allocator argument, so the pointer passed must
	/// come from the allocation this call expects.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void FreeNativeText(sbyte* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseContainer(std._Container_base0* unnamedParameter1);

	/// <summary>
	/// Like every tsp call in this class, it takes a CTSPItemHandle* as its first argument and
	/// returns one-byte text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* tspGetFilePath(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Converts from char* wide text to sbyte* one-byte text; ConvertAnsiToWide below goes the
	/// other way. PreserveSig keeps the native signature exactly as declared.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* ConvertWideToAnsi(char* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* ConvertAnsiToWide(sbyte* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspGetEumItemUnit(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Raises a native C++ exception from an object pointer and its throw information, so control
	/// does not return to the caller normally.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _CxxThrowException(void* unnamedParameter1, _s__ThrowInfo* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* GetBufferText(AtlBufferHandle* unnamedParameter1);

	/// <summary>
	/// Raises a COM error from the HRESULT in the first argument, with error information taken from
	/// the interface and GUID given. It throws rather than returning a status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_errorex(int unnamedParameter1, IUnknown* unnamedParameter2, _GUID* unnamedParameter3);

	/// <summary>
	/// Allocates a BSTR and copies exactly the given number of bytes from the source; the byte
	/// count is not derived from a terminator. It returns null if allocation fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern char* SysAllocStringByteLen(sbyte* unnamedParameter1, uint unnamedParameter2);

	/// <summary>
	/// Counts bytes, not characters: a BSTR holding the three UTF-16 characters abc reports 6.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint SysStringByteLen(char* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1, char* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* tspGetItemName(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// This declaration and the four that follow take raw void* exception records and int flags;
	/// none of them carry managed typing for those records.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __CxxUnregisterExceptionObject(void* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxDetectRethrow(void* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxRegisterExceptionObject(void* unnamedParameter1, void* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxExceptionFilter(void* unnamedParameter1, void* unnamedParameter2, int unnamedParameter3, void* unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// Takes the same void* shape that NewArray returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteArray(void* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2);

	/// <summary>
	/// AppendString has four overloads: another NativeValueHandle*, sbyte* text, char* wide text,
	/// or a single sbyte character. The argument's pointer type alone decides which one runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AppendString(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2);

	/// <summary>
	/// GetBufferLength reads from an AtlBufferHandle*, whereas GetTextLength below measures raw
	/// sbyte* text; the two are not interchangeable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetBufferLength(AtlBufferHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetTextLength(sbyte* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AppendString(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// DestroyString takes the same NativeValueHandle* storage that the ConstructString overloads
	/// return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyString(NativeValueHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AssignString(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConcatenateStrings(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2, sbyte* unnamedParameter3);

	/// <summary>
	/// Returns null on success and gives the handle back on failure, so a non-null result signals
	/// an error.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* LocalFree(void* unnamedParameter1);

	/// <summary>
	/// Returns nonzero only for NaN. For 1.0/0.0, both _isnan and _finite return 0, because
	/// infinity is not NaN and not finite.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _isnan(double unnamedParameter1);

	/// <summary>
	/// Returns nonzero when the value is neither infinite nor NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _finite(double unnamedParameter1);

	/// <summary>
	/// The size is an unsigned 64-bit count, so a negative int passed in would be converted to a
	/// huge request.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* NewArray(ulong unnamedParameter1);

	/// <summary>
	/// Two ConstructVariant overloads build a COleVariant, one from a COleDateTime* and one from a
	/// NativeValueHandle* text value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern COleVariant* ConstructVariant(COleVariant* unnamedParameter1, COleDateTime* unnamedParameter2);

	/// <summary>
	/// Like VariantInit below, this works in place on a tagVARIANT* and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxVariantInit(tagVARIANT* unnamedParameter1);

	/// <summary>
	/// Formats an OLE Automation date, a double counting days with the fraction as time of day,
	/// into a newly allocated BSTR written through the char** argument. The int result is an
	/// HRESULT.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int VarBstrFromDate(double unnamedParameter1, uint unnamedParameter2, uint unnamedParameter3, char** unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int LoadResourceString(NativeValueHandle* unnamedParameter1, uint unnamedParameter2);

	/// <summary>
	/// Takes the value, the buffer, the buffer size in bytes and the radix. For example, 255 in
	/// radix 16 gives ff, which needs three bytes including the terminator; a smaller size makes it
	/// fail with a nonzero error instead of writing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _itoa_s(int unnamedParameter1, sbyte* unnamedParameter2, ulong unnamedParameter3, int unnamedParameter4);

	/// <summary>
	/// Returns nonzero when the path exists and zero otherwise.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PathFileExistsA(sbyte* unnamedParameter1);

	/// <summary>
	/// The uint* receives the number of bytes actually written. A null _OVERLAPPED* means a
	/// synchronous write. A zero return means failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int WriteFile(void* unnamedParameter1, void* unnamedParameter2, uint unnamedParameter3, uint* unnamedParameter4, _OVERLAPPED* unnamedParameter5);

	/// <summary>
	/// The size is the whole destination capacity, including any text already there and the
	/// terminator. Appending cd to ab needs 5 bytes, so a size of 4 makes the call fail with a
	/// nonzero result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int strcat_s(sbyte* unnamedParameter1, ulong unnamedParameter2, sbyte* unnamedParameter3);

	/// <summary>
	/// The size counts the terminator: copying abc needs 4 bytes. A zero result means success.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int strcpy_s(sbyte* unnamedParameter1, ulong unnamedParameter2, sbyte* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CloseHandle(void* unnamedParameter1);

	/// <summary>
	/// On failure this returns INVALID_HANDLE_VALUE, which is (void*)-1, not null, so a null check
	/// alone does not detect failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* CreateFileA(sbyte* unnamedParameter1, uint unnamedParameter2, uint unnamedParameter3, _SECURITY_ATTRIBUTES* unnamedParameter4, uint unnamedParameter5, uint unnamedParameter6, void* unnamedParameter7);

	/// <summary>
	/// Appends the extension only when the path has none. It writes into the same buffer, which
	/// must hold MAX_PATH, that is 260 characters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int PathAddExtensionA(sbyte* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// Works in place: for a\b.txt the buffer becomes a\b. Only the last extension is removed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void PathRemoveExtensionA(sbyte* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AssignString(NativeValueHandle* unnamedParameter1, AtlBufferHandle* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern COleVariant* ConstructVariant(COleVariant* unnamedParameter1, NativeValueHandle* unnamedParameter2);

	/// <summary>
	/// TakeLeft, TakeRight and TakeMid share one shape: result storage, source string and an int
	/// count or position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TakeLeft(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2, int unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TakeRight(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2, int unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AppendString(NativeValueHandle* unnamedParameter1, char* unnamedParameter2);

	/// <summary>
	/// Converts an OLE Automation date double into a _SYSTEMTIME and returns zero when the value
	/// cannot be converted.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int VariantTimeToSystemTime(double unnamedParameter1, _SYSTEMTIME* unnamedParameter2);

	/// <summary>
	/// Pairs with DeleteException below, which takes the same CException* type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CException* ConstructException(CException* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DeleteException(CException* unnamedParameter1);

	/// <summary>
	/// Takes a string manager, such as the one AfxGetStringManager or GetStringManager returns.
	/// DestroyBuffer undoes it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AtlBufferHandle* ConstructBuffer(AtlBufferHandle* unnamedParameter1, IAtlStringMgr* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IAtlStringMgr* AfxGetStringManager();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyBuffer(AtlBufferHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspGetEumItemType(CTSPItemHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConstructString(NativeValueHandle* unnamedParameter1, sbyte unnamedParameter2, int unnamedParameter3);

	/// <summary>
	/// Takes the path as one-byte text plus a CAtlTransactionManager* argument and returns void, so
	/// there is no status to check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RemoveFile(sbyte* unnamedParameter1, CAtlTransactionManager* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyStdioFile(CStdioFile* unnamedParameter1);

	/// <summary>
	/// Two ConstructStdioFile overloads exist: one leaves the file unopened and the other takes a
	/// path and uint flags. DestroyStdioFile is the shared counterpart.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CStdioFile* ConstructStdioFile(CStdioFile* unnamedParameter1);

	/// <summary>
	/// The message is passed as the address of a text pointer (sbyte**), not as the text itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern std.exception* ConstructStdException(std.exception* unnamedParameter1, sbyte** unnamedParameter2);

	/// <summary>
	/// ConstructVector has three overloads: empty, from an int size, or from another CVector*
	/// source. DestroyVector is the counterpart for all three.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CVector* ConstructVector(CVector* unnamedParameter1);

	/// <summary>
	/// Returns a pointer rather than a value, so the caller can read or write through it. That
	/// pointer is only as valid as the CVector it came from.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double* GetVectorElement(CVector* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReplaceText(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2, sbyte* unnamedParameter3);

	/// <summary>
	/// FindText has two overloads: a substring (sbyte*) or a single character (sbyte). Each also
	/// takes an int start position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FindText(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2, int unnamedParameter3);

	/// <summary>
	/// Takes one character rather than text and returns an int position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReverseFind(NativeValueHandle* unnamedParameter1, sbyte unnamedParameter2);

	/// <summary>
	/// TrimString has two overloads, with and without a set of characters; TrimCharacter below
	/// takes a single one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TrimString(NativeValueHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TrimString(NativeValueHandle* unnamedParameter1, sbyte* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TrimCharacter(NativeValueHandle* unnamedParameter1, sbyte unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* TakeMid(NativeValueHandle* unnamedParameter1, NativeValueHandle* unnamedParameter2, int unnamedParameter3);

	/// <summary>
	/// Returns processor-clock ticks, or -1 if they are unavailable. Divide a difference by
	/// CLOCKS_PER_SEC, which is 1000 in the Windows C runtime, to get seconds: a difference of 2500
	/// is 2.5 seconds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int clock();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxSafeArrayInit(COleSafeArray* unnamedParameter1);

	/// <summary>
	/// Runtime support for C++ dynamic_cast. For pointer casts it returns null when the cast fails;
	/// a nonzero last argument requests reference semantics, which throw instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* __RTDynamicCast(void* unnamedParameter1, int unnamedParameter2, void* unnamedParameter3, void* unnamedParameter4, int unnamedParameter5);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseText(sbyte* unnamedParameter1);

	/// <summary>
	/// Unlike a plain copy, memmove is defined for overlapping source and destination ranges. The
	/// count is in bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* memmove(void* unnamedParameter1, void* unnamedParameter2, ulong unnamedParameter3);

	/// <summary>
	/// Compares case-insensitively and returns a negative, zero or positive int, like strcmp.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int _strcmpi(sbyte* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// Shows a modal box and blocks until it is closed. It returns the id of the button chosen.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxMessageBox(sbyte* unnamedParameter1, uint unnamedParameter2, uint unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseAllLicensesWin();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MzIntScramble(int unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int RequestLicenseWin(int unnamedParameter1, sbyte* unnamedParameter2, sbyte* unnamedParameter3, int unnamedParameter4, int unnamedParameter5, int unnamedParameter6, int unnamedParameter7, sbyte* unnamedParameter8, sbyte* unnamedParameter9, int unnamedParameter10);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int MzIntRandom();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern COmBaseConstraints* ConstructConstraints(COmBaseConstraints* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern COmNonLinearProgramOptimizer* ConstructOptimizer(COmNonLinearProgramOptimizer* unnamedParameter1);

	/// <summary>
	/// Closes a handle from FindFirstFileA. Search handles are closed with FindClose, not
	/// CloseHandle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FindClose(void* unnamedParameter1);

	/// <summary>
	/// Returns zero when there are no more matches or on error; the caller tells these apart with
	/// the last-error code.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FindNextFileA(void* unnamedParameter1, _WIN32_FIND_DATAA* unnamedParameter2);

	/// <summary>
	/// Returns INVALID_HANDLE_VALUE, which is (void*)-1, when nothing matches, and fills the
	/// _WIN32_FIND_DATAA with the first match.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* FindFirstFileA(sbyte* unnamedParameter1, _WIN32_FIND_DATAA* unnamedParameter2);

	/// <summary>
	/// The data for the time step is passed as untyped void*, so no marshalling checks its size or
	/// element type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsWriteItemTimeStep(DfsHeader* unnamedParameter1, ufsFile* unnamedParameter2, double unnamedParameter3, void* unnamedParameter4);

	/// <summary>
	/// Writes the new ufsFile* through the ufsFile** argument, so the caller passes the address of
	/// its own pointer variable.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsFileCreate(sbyte* unnamedParameter1, DfsHeader* unnamedParameter2, ufsFile** unnamedParameter3);

	/// <summary>
	/// dfsSetItemRefCoords and dfsSetItemAxisOrientation each take an absItemS* and three floats,
	/// so double inputs are narrowed to float precision.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetItemRefCoords(absItemS* unnamedParameter1, float unnamedParameter2, float unnamedParameter3, float unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetItemAxisOrientation(absItemS* unnamedParameter1, float unnamedParameter2, float unnamedParameter3, float unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetItemValueType(absItemS* unnamedParameter1, DataValueType unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetItemInfo(DfsHeader* unnamedParameter1, absItemS* unnamedParameter2, int unnamedParameter3, sbyte* unnamedParameter4, int unnamedParameter5, ufsSimpleType unnamedParameter6);

	/// <summary>
	/// Returns the absItemS* that the dfsSetItem* calls take; the int picks which item of the
	/// header is meant.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern absItemS* dfsItemD(DfsHeader* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetDataType(DfsHeader* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetNeqCalendarAxis(DfsHeader* unnamedParameter1, sbyte* unnamedParameter2, sbyte* unnamedParameter3, int unnamedParameter4, double unnamedParameter5, int unnamedParameter6);

	/// <summary>
	/// Separate double and float setters exist for the delete value, so the one used should match
	/// the file's value width.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetDeleteValDouble(DfsHeader* unnamedParameter1, double unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsSetDeleteValFloat(DfsHeader* unnamedParameter1, float unnamedParameter2);

	/// <summary>
	/// Writes the new header through the DfsHeader** last argument. dfsHeaderDestroy below also
	/// takes DfsHeader**, the address of the caller's variable rather than the header itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsHeaderCreate(FileType unnamedParameter1, sbyte* unnamedParameter2, sbyte* unnamedParameter3, int unnamedParameter4, int unnamedParameter5, StatType unnamedParameter6, DfsHeader** unnamedParameter7);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void dfsInitSystem();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsHeaderDestroy(DfsHeader** unnamedParameter1);

	/// <summary>
	/// Takes the header by value but the file as ufsFile**, the same address form that
	/// dfsFileCreate wrote into.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int dfsFileClose(DfsHeader* unnamedParameter1, ufsFile** unnamedParameter2);

	/// <summary>
	/// Converts an OLE Automation date double into a UDATE written through the last argument; the
	/// uint is a flags value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int VarUdateFromDate(double unnamedParameter1, uint unnamedParameter2, UDATE* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* GetBufferPointer(AtlBufferHandle* unnamedParameter1, int unnamedParameter2);

	/// <summary>
	/// Returns the number of characters written, not counting the terminator, or 0 if the buffer is
	/// too small. For example, %Y in a 4-byte buffer returns 0, because four digits plus the
	/// terminator need 5 bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong strftime(sbyte* unnamedParameter1, ulong unnamedParameter2, sbyte* unnamedParameter3, tm* unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseBufferLength(AtlBufferHandle* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CStdioFile* ConstructStdioFile(CStdioFile* unnamedParameter1, sbyte* unnamedParameter2, uint unnamedParameter3);

	/// <summary>
	/// Converts in the opposite direction to VariantTimeToSystemTime, writing the double through
	/// the pointer and returning zero on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int SystemTimeToVariantTime(_SYSTEMTIME* unnamedParameter1, double* unnamedParameter2);

	/// <summary>
	/// Each successful CoInitialize on a thread, including one returning S_FALSE (1) because COM
	/// was already initialized there, needs its own matching CoUninitialize on that thread.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CoUninitialize();

	/// <summary>
	/// The argument is reserved and is passed as null.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CoInitialize(void* unnamedParameter1);

	/// <summary>
	/// DestroyOptimizer and the eight declarations after it each take a pointer to one
	/// optimizer-related type and return void.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyOptimizer(COmNonLinearProgramOptimizer* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyBaseOptimizer(COmBaseOptimizer* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroySeriousException(COmSeriousException* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyOptimizerException(COmException* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyLineSearcher(COmBaseLineSearcher* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyObjectiveFunction(COmBaseObjectiveFunction* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyConstraints(COmBaseConstraints* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyBaseFunction(COmBaseFunction* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyWarnings(COmWarnings* unnamedParameter1);

	/// <summary>
	/// Takes three CVector* values and returns a CVector*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CVector* CombineVectors(CVector* unnamedParameter1, CVector* unnamedParameter2, CVector* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CVector* ConstructVector(CVector* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CVector* ConstructVector(CVector* unnamedParameter1, CVector* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyVector(CVector* unnamedParameter1);

	/// <summary>
	/// Clears an AtlBufferHandle in place; it takes no length and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EmptyBuffer(AtlBufferHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int FindText(NativeValueHandle* unnamedParameter1, sbyte unnamedParameter2, int unnamedParameter3);

	/// <summary>
	/// Reads a value by int step index as a float, whereas tspGetValue below takes a double time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float tspGetDataValue(CTSPItemHandle* unnamedParameter1, int unnamedParameter2);

	/// <summary>
	/// Takes an int step index; tspGetTimeStepCount gives the count that such indexes run up to.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double tspGetTime(CTSPItemHandle* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspGetEumTimeUnit(CTSPItemHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspGetTimeStepCount(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Takes two int unit codes and returns an int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumUnitsEqv(int unnamedParameter1, int unnamedParameter2);

	/// <summary>
	/// Restores the module state that ConstructModuleState switched away from. It must run on every
	/// exit path after a successful construct, or later code runs in the wrong module state.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void RestoreModuleState(AFX_MAINTAIN_STATE2* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern AFX_MAINTAIN_STATE2* ConstructModuleState(AFX_MAINTAIN_STATE2* unnamedParameter1, AFX_MODULE_STATE* unnamedParameter2);

	/// <summary>
	/// Returns the number of bytes actually read, which can be fewer than the uint requested.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint ReadArchive(CArchive* unnamedParameter1, void* unnamedParameter2, uint unnamedParameter3);

	/// <summary>
	/// Raises an archive exception from an int cause and the file name given, and does not return
	/// normally.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowArchiveException(int unnamedParameter1, sbyte* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WriteArchive(CArchive* unnamedParameter1, void* unnamedParameter2, uint unnamedParameter3);

	/// <summary>
	/// ReadArchiveCount and WriteArchiveCount carry the count as a 64-bit ulong.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ulong ReadArchiveCount(CArchive* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void WriteArchiveCount(CArchive* unnamedParameter1, ulong unnamedParameter2);

	/// <summary>
	/// Raises an exception and does not return normally.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowInvalidArgException();

	/// <summary>
	/// Takes the destination size before the source. If the count exceeds that size it fails with a
	/// nonzero result instead of writing past the end: copying 16 bytes into an 8-byte destination
	/// fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int memcpy_s(void* unnamedParameter1, ulong unnamedParameter2, void* unnamedParameter3, ulong unnamedParameter4);

	/// <summary>
	/// PreserveSig keeps the exact native signature, so the void* result comes back as is.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* AllocateForString(NativeValueHandle* unnamedParameter1, uint unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* ConvertToUpper(NativeValueHandle* unnamedParameter1);

	/// <summary>
	/// CopyToVector and CopyFromVector pass a double* with no length, so the array's size has to be
	/// agreed outside the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CopyToVector(CVector* unnamedParameter1, double* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double GetMachineEpsilon();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResizeVector(CVector* unnamedParameter1, int unnamedParameter2);

	/// <summary>
	/// Takes a function and two CVector* arguments. SetGradientApproximation below takes the same
	/// COmBaseFunction* with an approximation kind and two doubles.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EvaluateGradient(COmBaseFunction* unnamedParameter1, CVector* unnamedParameter2, CVector* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CopyFromVector(CVector* unnamedParameter1, double* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetGradientApproximation(COmBaseFunction* unnamedParameter1, COmBaseFunction.ENumGradApproximations unnamedParameter2, double unnamedParameter3, double unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern COmBaseObjectiveFunction* ConstructObjectiveFunction(COmBaseObjectiveFunction* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyStdException(std.exception* unnamedParameter1);

	/// <summary>
	/// Writes seven int outputs, and every pointer must address a writable int. tspDate2TimeP takes
	/// seven ints in the same positions, so the two calls mirror each other.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void tspTime2DateP(double unnamedParameter1, int* unnamedParameter2, int* unnamedParameter3, int* unnamedParameter4, int* unnamedParameter5, int* unnamedParameter6, int* unnamedParameter7, int* unnamedParameter8);

	/// <summary>
	/// Writes the result through the int pointer and returns an int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumGetItemUserUnit(int unnamedParameter1, int* unnamedParameter2);

	/// <summary>
	/// Reads one character at an int position from an AtlBufferHandle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte GetBufferCharacter(AtlBufferHandle* unnamedParameter1, int unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern NativeValueHandle* AppendString(NativeValueHandle* unnamedParameter1, sbyte unnamedParameter2);

	/// <summary>
	/// Sets the variant's type to VT_EMPTY without freeing whatever it held before.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void VariantInit(tagVARIANT* unnamedParameter1);

	/// <summary>
	/// Returns a float, the same type tspGetDataValue returns, so comparisons between them involve
	/// no conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float tspGetDeleteValue(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Writes the matching time through the double* output and returns an int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspFindEquivalentTime(CTSPItemHandle* unnamedParameter1, double unnamedParameter2, double* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float tspGetValue(CTSPItemHandle* unnamedParameter1, double unnamedParameter2);

	/// <summary>
	/// tspGetMaxValue and tspGetMinValue each take two doubles besides the handle and return a
	/// float.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float tspGetMaxValue(CTSPItemHandle* unnamedParameter1, double unnamedParameter2, double unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern float tspGetMinValue(CTSPItemHandle* unnamedParameter1, double unnamedParameter2, double unnamedParameter3);

	/// <summary>
	/// tspSetTime and tspSetDataValue address entries by int index, like the matching getters.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspSetTime(CTSPItemHandle* unnamedParameter1, int unnamedParameter2, double unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int tspSetDataValue(CTSPItemHandle* unnamedParameter1, int unnamedParameter2, float unnamedParameter3);

	/// <summary>
	/// Returns the ufsSimpleType that dfsSetItemInfo takes, and tspGetDataValueType below returns
	/// the DataValueType that dfsSetItemValueType takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern ufsSimpleType tspGetDataType(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Writes into an int array through the int* argument; no length is passed, so the caller's
	/// array must be large enough.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void tspTime2DateI(double unnamedParameter1, int* unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern DataValueType tspGetDataValueType(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// tspGetEumItemUnitAbbreviation and tspGetEumTimeUnitAbbreviation both return one-byte text
	/// from a handle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* tspGetEumItemUnitAbbreviation(CTSPItemHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* tspGetEumTimeUnitAbbreviation(CTSPItemHandle* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double tspDate2TimeP(int unnamedParameter1, int unnamedParameter2, int unnamedParameter3, int unnamedParameter4, int unnamedParameter5, int unnamedParameter6, int unnamedParameter7);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* tspGetFileTitle(CTSPItemHandle* unnamedParameter1);

	/// <summary>
	/// Takes destination, source, flags and target type. Destination and source may be the same
	/// variant for an in-place conversion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int VariantChangeType(tagVARIANT* unnamedParameter1, tagVARIANT* unnamedParameter2, ushort unnamedParameter3, ushort unnamedParameter4);

	/// <summary>
	/// Writes a text pointer through the sbyte** argument, as eumGetUnitKey does below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumGetItemTypeKey(int unnamedParameter1, sbyte** unnamedParameter2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumGetUnitKey(int unnamedParameter1, sbyte** unnamedParameter2);

	/// <summary>
	/// eumConvertUnitToBase and eumConvertUnitFromBase share one shape: int unit, input value, and
	/// the result written through the double pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumConvertUnitToBase(int unnamedParameter1, double unnamedParameter2, double* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int eumConvertUnitFromBase(int unnamedParameter1, double unnamedParameter2, double* unnamedParameter3);

	/// <summary>
	/// When the allocate-buffer flag is set, the fifth argument is really the address of a pointer.
	/// The buffer it receives must then be released with LocalFree. The return value is the number
	/// of characters stored, or 0 on failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint FormatMessageA(uint unnamedParameter1, void* unnamedParameter2, uint unnamedParameter3, uint unnamedParameter4, sbyte* unnamedParameter5, uint unnamedParameter6, sbyte** unnamedParameter7);

	/// <summary>
	/// Returns the length in characters, not counting the terminator.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int lstrlenA(sbyte* unnamedParameter1);

	/// <summary>
	/// Takes flags and a byte count and returns null on failure. The memory is released with
	/// LocalFree.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* LocalAlloc(uint unnamedParameter1, ulong unnamedParameter2);

	/// <summary>
	/// The first argument is reserved and must be 0. The call returns S_FALSE and sets the output
	/// to null when no error object exists, and it clears the thread's error object once retrieved.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetErrorInfo(uint unnamedParameter1, IErrorInfo** unnamedParameter2);

	/// <summary>
	/// The uint is a timeout in milliseconds, with 0xFFFFFFFF meaning wait without limit. A return
	/// of 0 means the object was signalled.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint WaitForSingleObject(void* unnamedParameter1, uint unnamedParameter2);

	/// <summary>
	/// The command-line argument may be modified by the call, so it must point to writable memory.
	/// The process and thread handles returned in _PROCESS_INFORMATION must each be closed with
	/// CloseHandle.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CreateProcessA(sbyte* unnamedParameter1, sbyte* unnamedParameter2, _SECURITY_ATTRIBUTES* unnamedParameter3, _SECURITY_ATTRIBUTES* unnamedParameter4, int unnamedParameter5, uint unnamedParameter6, void* unnamedParameter7, sbyte* unnamedParameter8, _STARTUPINFOA* unnamedParameter9, _PROCESS_INFORMATION* unnamedParameter10);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* GetBufferWithLength(AtlBufferHandle* unnamedParameter1, int unnamedParameter2);

	/// <summary>
	/// Returns nonzero on success.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxWinInit(HINSTANCE__* unnamedParameter1, HINSTANCE__* unnamedParameter2, sbyte* unnamedParameter3, int unnamedParameter4);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyWinApp(CWinApp* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CWinApp* ConstructWinApp(CWinApp* unnamedParameter1, sbyte* unnamedParameter2);

	/// <summary>
	/// The two uint arguments are a spin count and flags. A zero return means initialization
	/// failed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* unnamedParameter1, uint unnamedParameter2, uint unnamedParameter3);

	/// <summary>
	/// ConstructAtlComModule, TermAtlComModule and DestroyAtlComModule all take the same
	/// CAtlComModule*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern CAtlComModule* ConstructAtlComModule(CAtlComModule* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void TermAtlComModule(CAtlComModule* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void DestroyAtlComModule(CAtlComModule* unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void free(void* unnamedParameter1);

	/// <summary>
	/// GetErrorText and GetUnitText each map an int to one-byte text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* GetErrorText(int unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern sbyte* GetUnitText(int unnamedParameter1);

	/// <summary>
	/// InternalDllMain and RawDllMain share the DllMain shape: instance handle, reason code and a
	/// reserved pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int InternalDllMain(HINSTANCE__* unnamedParameter1, uint unnamedParameter2, void* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxIsModuleDll();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern HINSTANCE__* AfxGetInstanceHandleHelper();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int RawDllMain(HINSTANCE__* unnamedParameter1, uint unnamedParameter2, void* unnamedParameter3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* _getFiberPtrId();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int unnamedParameter1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Waits for the given number of milliseconds; Sleep(0) gives up the rest of the current time
	/// slice.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint unnamedParameter1);

	/// <summary>
	/// Runs C runtime cleanup without ending the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* unnamedParameter1);

	/// <summary>
	/// Ends the process; control does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// FixedAddressValueType keeps this static field at one address for its whole lifetime, so a
	/// pointer taken to it stays valid across garbage collections.
	/// </summary>
	[FixedAddressValueType]
	internal static global::h.Progress.State ProgressStateA;

	/// <summary>
	/// Also kept at a fixed address, so native code can read or set the flag through a bool
	/// pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsProgressActive;

	[FixedAddressValueType]
	internal static global::h.Progress.State ProgressStateB;

	[FixedAddressValueType]
	internal static global::h.Progress.State ProgressStateC;

	/// <summary>
	/// ProgressCounterA, ProgressCounterB and ProgressCounterC are plain ints at fixed addresses.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressCounterA;

	[FixedAddressValueType]
	internal static int ProgressCounterB;

	[FixedAddressValueType]
	internal static global::h.Progress.State ProgressStateD;

	/// <summary>
	/// Holds a 64-bit count. It sits beside the two pointers below, which both address slots of
	/// parameterless void function pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Has the same type as __onexitend_app_domain, so the two can bound one run of
	/// delegate*&lt;void&gt; slots.
	/// </summary>
	[FixedAddressValueType]
	internal static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static int ProgressCounterC;

	/// <summary>
	/// An untyped pointer at a fixed address; its target type is not declared here.
	/// </summary>
	[FixedAddressValueType]
	internal static void* ProgressHandle;
}
