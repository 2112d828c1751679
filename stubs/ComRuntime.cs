// Stand-in for the COM, OLE, MFC, C runtime and window calls Module1 makes, and their types.

using System;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// Stand-in for a VARIANT: the type at offset 0 and the value at offset 8, in 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct tagVARIANT
{
	[FieldOffset(0)]
	internal ushort type;

	[FieldOffset(8)]
	internal IntPtr value;
}

/// <summary>
/// Stand-in for the COM support library's string: a pointer to its shared data block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _bstr_t
{
	private long value;

	/// <summary>The BSTR, its narrow text when one was made, and the reference count.</summary>
	internal unsafe struct Data_t
	{
		internal char* bstr;

		internal sbyte* text;

		internal uint refCount;
	}
}

/// <summary>Stand-in for the C++ runtime's character buffer: its storage and its length.</summary>
internal unsafe struct BufferHandle
{
	internal sbyte* storage;

	internal ulong length;
}

namespace ATL
{
	/// <summary>Stand-in for ATL's string wrapper: the BSTR it owns.</summary>
	internal unsafe struct CComBSTR
	{
		internal char* bstr;
	}
}

/// <summary>
/// Stand-in for the COM, OLE, MFC, C runtime and window functions that Module1 calls, with
/// managed bodies. Native memory comes from the process heap, and a BSTR is the framework's own
/// BSTR (Marshal.StringToBSTR), so Module1's frees and copies work on what these make.
/// </summary>
internal unsafe partial class Module1
{
	private const ushort VT_EMPTY = 0;

	private const ushort VT_BSTR = 8;

	/// <summary>Raises the HRESULT as a COMException whose ErrorCode is hr.</summary>
	[SuppressUnmanagedCodeSecurity]
	internal static void _com_issue_error(int hr)
	{
		throw new COMException(string.Format("HRESULT 0x{0:X8}", hr), hr);
	}

	[SuppressUnmanagedCodeSecurity]
	internal static void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}

	[SuppressUnmanagedCodeSecurity]
	internal static void AfxThrowOleException(int hr)
	{
		_com_issue_error(hr);
	}

	[SuppressUnmanagedCodeSecurity]
	internal static void* @new(ulong size)
	{
		return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
	}

	[SuppressUnmanagedCodeSecurity]
	internal static void delete(void* pointer)
	{
		if (pointer != null)
		{
			Marshal.FreeHGlobal((IntPtr)pointer);
		}
	}

	/// <summary>
	/// SysFreeString releases strings made by SysAllocStringByteLen or returned as BSTRs. Memory
	/// from new, malloc or LocalAlloc must never be passed here.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static void SysFreeString(char* bstr)
	{
		if (bstr != null)
		{
			Marshal.FreeBSTR((IntPtr)bstr);
		}
	}

	/// <summary>Frees a BSTR value, leaves the variant VT_EMPTY and returns S_OK.</summary>
	[SuppressUnmanagedCodeSecurity]
	internal static int VariantClear(tagVARIANT* variant)
	{
		if (variant->type == VT_BSTR)
		{
			SysFreeString((char*)variant->value);
		}
		variant->type = VT_EMPTY;
		return 0;
	}

	/// <summary>
	/// Copies the type and the value; a BSTR value gets its own copy, so clearing one variant
	/// leaves the other whole.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static COleVariant* CopyVariant(COleVariant* p, COleVariant* source)
	{
		tagVARIANT* to = (tagVARIANT*)p;
		tagVARIANT* from = (tagVARIANT*)source;
		to->type = from->type;
		to->value = from->type == VT_BSTR ? (IntPtr)CopyBstr((char*)from->value) : from->value;
		return p;
	}

	/// <summary>Writes "caption: text" to standard error and returns IDOK.</summary>
	[SuppressUnmanagedCodeSecurity]
	internal static int MessageBoxA(HWND__* hWnd, sbyte* text, sbyte* caption, uint type)
	{
		Console.Error.WriteLine(Marshal.PtrToStringAnsi((IntPtr)caption) + ": " + Marshal.PtrToStringAnsi((IntPtr)text));
		return 1;
	}

	/// <summary>
	/// _com_error's copy: the table pointer, the HRESULT and the error info, with no message
	/// text of its own.
	/// </summary>
	internal static _com_error* CopyComError(_com_error* p, _com_error* source)
	{
		long* fields = (long*)p;
		long* from = (long*)source;
		fields[0] = from[0];
		fields[1] = from[1];
		fields[2] = from[2];
		fields[3] = 0L;
		return p;
	}

	/// <summary>_com_error's destroy: frees the message text and clears it.</summary>
	internal static void DestroyComError(_com_error* p)
	{
		long* fields = (long*)p;
		delete((void*)fields[3]);
		fields[3] = 0L;
	}

	/// <summary>
	/// Constructs a _bstr_t data block in place around bstr, or around its own copy of it when
	/// copy is true, with no narrow text and one reference.
	/// </summary>
	internal static _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* data, long bstr, bool copy)
	{
		data->bstr = copy ? CopyBstr((char*)bstr) : (char*)bstr;
		data->text = null;
		data->refCount = 1;
		return data;
	}

	/// <summary>Drops one reference to a _bstr_t data block, and frees the block at zero.</summary>
	internal static void ReleaseBstrData(ulong data)
	{
		_bstr_t.Data_t* block = (_bstr_t.Data_t*)data;
		if (--block->refCount == 0)
		{
			SysFreeString(block->bstr);
			delete(block->text);
			delete(block);
		}
	}

	/// <summary>
	/// Frees the buffer's storage when it was built, then leaves it newSize long with no storage.
	/// </summary>
	internal static void ResetBuffer(BufferHandle* buffer, bool built, ulong newSize)
	{
		if (built)
		{
			delete(buffer->storage);
		}
		buffer->storage = null;
		buffer->length = newSize;
	}

	/// <summary>Deletes the object that the slot points to.</summary>
	internal static void DeleteStdAxObject(StdAxHandle* self)
	{
		delete(*(void**)self);
	}

	private static char* CopyBstr(char* bstr)
	{
		return bstr == null ? null : (char*)Marshal.StringToBSTR(Marshal.PtrToStringBSTR((IntPtr)bstr));
	}
}
