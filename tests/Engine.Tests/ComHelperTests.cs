/*
 * Exercises Module1's COM helpers over hand-built memory: interface slots that raise E_POINTER
 * when empty, HRESULT translation, the _bstr_t data block's lifetime, variant copy and clear,
 * _com_error copy and destroy, buffer reset and the message box.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ComHelperTests
{
    /// <summary>
    /// These are the signed int forms of the HRESULTs, because COMException.ErrorCode is an int.
    /// </summary>
    private const int E_POINTER = -2147467261;

    private const int E_OUTOFMEMORY = -2147024882;

    [Fact]
    public void AnEmptyInterfacePointerRaisesEPointer()
    {
        long target = 1234;
        EumValuePtr slot;
        *(long*)&slot = (long)&target;
        Assert.True((long)Module1.GetEumValueHandle(&slot) == (long)&target);

        // ZeroEumValuePtr empties the slot and returns its address, and the same empty bytes, read
        // as a NullableHandleB or an ExceptionHandlePtr, also raise E_POINTER.
        EumValuePtr* empty = Module1.ZeroEumValuePtr(&slot);
        Assert.Equal(E_POINTER, Assert.Throws<COMException>(() => Module1.GetEumValueHandle(empty)).ErrorCode);
        Assert.Equal(E_POINTER, Assert.Throws<COMException>(() => Module1.GetTypeHandle((NullableHandleB*)empty)).ErrorCode);
        Assert.Equal(E_POINTER, Assert.Throws<COMException>(() => Module1.HasTarget(1, (ExceptionHandlePtr*)empty)).ErrorCode);
    }

    [Fact]
    public void ThrowOnFailureTurnsOutOfMemoryIntoItsOwnException()
    {
        // E_OUTOFMEMORY becomes OutOfMemoryException, while any other failure code reaches
        // _com_issue_error and keeps hr as ErrorCode.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowOnFailure(E_OUTOFMEMORY));
        Assert.Equal(E_POINTER, Assert.Throws<COMException>(() => Module1.ThrowOnFailure(E_POINTER)).ErrorCode);
    }

    [Fact]
    public void BstrDataIsMadeOnceAndReleasedOnce()
    {
        _bstr_t text;
        *(long*)&text = 0;
        // On a zero slot the first call makes the data block, and the next call returns the same
        // pointer, whose BSTR starts out null.
        char** data = Module1.GetBstrData(&text);
        Assert.True(Module1.GetBstrData(&text) == data);
        Assert.True(*data == null);

        Module1.ReleaseBstr(&text);
        Assert.Equal(0L, *(long*)&text);
        // The first release zeroes the slot, so this second call works on an empty slot and must
        // do nothing.
        Module1.ReleaseBstr(&text);
    }

    [Fact]
    public void ACopiedBstrVariantOutlivesTheClearedOriginal()
    {
        COleVariant original, copy;
        var variant = (tagVARIANT*)&original;
        variant->type = 8;
        variant->value = Marshal.StringToBSTR("reach");

        // Type 8 is VT_BSTR. CopyVariant gives the copy its own BSTR, so clearing the original
        // leaves "reach" readable.
        COleVariant.CopyFrom(&copy, &original);
        Module1.ClearOleVariant(&original);

        Assert.Equal(0, variant->type);
        Assert.Equal("reach", Marshal.PtrToStringBSTR(((tagVARIANT*)&copy)->value));
        COleVariant.Destroy(&copy);
        Assert.Equal(0, ((tagVARIANT*)&copy)->type);
    }

    [Fact]
    public void AComErrorCopyTakesTheCodeButNotTheMessage()
    {
        // A _com_error is four longs: the table, the HRESULT, the error info and the message text.
        // A copy takes the first three and zeroes the fourth, and Destroy frees the fourth and
        // zeroes it, so the 16 bytes are freed once.
        long* source = stackalloc long[4];
        long* copy = stackalloc long[4];
        source[1] = E_POINTER;
        source[2] = 77;
        source[3] = (long)Module1.AllocateBytes(16);

        _com_error.CopyFrom((_com_error*)copy, (_com_error*)source);
        _com_error.Destroy((_com_error*)source);

        Assert.Equal(E_POINTER, copy[1]);
        Assert.Equal(77, copy[2]);
        Assert.Equal(0, copy[3]);
        Assert.Equal(0, source[3]);
    }

    [Fact]
    public void InitBufferLeavesTheBufferEmpty()
    {
        var buffer = new BufferHandle { storage = (sbyte*)Module1.AllocateBytes(8), length = 8 };
        Module1.InitBuffer(&buffer);
        Assert.True(buffer.storage == null);
        Assert.Equal(0UL, buffer.length);
    }

    [Fact]
    public void MessageBoxAnswersOk()
    {
        sbyte* text = stackalloc sbyte[] { (sbyte)'h', (sbyte)'i', 0 };
        // The MessageBoxA body returns 1, which is IDOK.
        Assert.Equal(1, Module1.MessageBox(null, text, text, 0));
    }
}
