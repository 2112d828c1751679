// Stand-in declarations for the outside native types that Module1's declarations name: Windows,
// the C/C++ runtime, MFC/ATL/COM, and the file-system, units and optimiser libraries. Each is
// reached only through a pointer or passed to a declaration that nothing calls, so each is empty
// but for ATL.COleDateTime, which the engine stores.

namespace ATL
{
    /// <summary>An OLE date: days since 1899-12-30, and whether the date is valid.</summary>
    internal struct COleDateTime
    {
        internal double date;

        internal int status;
    }
}

namespace std
{
    internal struct _Container_base0 { }

    internal struct exception { }
}

// Windows and the C runtime
internal struct HINSTANCE__ { }
internal struct HWND__ { }
internal struct _OVERLAPPED { }
internal struct _PROCESS_INFORMATION { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _STARTUPINFOA { }
internal struct _SYSTEMTIME { }
internal struct _WIN32_FIND_DATAA { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
internal struct tm { }

// COM
internal struct IUnknown { }
internal struct IErrorInfo { }
internal struct _GUID { }
internal struct _variant_t { }
internal struct UDATE { }

// MFC and ATL
internal struct AFX_MAINTAIN_STATE2 { }
internal struct AFX_MODULE_STATE { }
internal struct AtlBufferHandle { }
internal struct IAtlStringMgr { }
internal struct CArchive { }
internal struct CAtlComModule { }
internal struct CAtlTransactionManager { }
internal struct CDumpContext { }
internal struct CException { }
internal struct CObject { }
internal struct COleSafeArray { }
internal struct CStdioFile { }
internal struct CWinApp { }

// The file-system library
internal enum DataValueType { }
internal enum FileType { }
internal enum StatType { }
internal enum ufsSimpleType { }
internal struct DfsHeader { }
internal struct absItemS { }
internal struct ufsFile { }

// The optimiser library
internal struct CVector { }
internal struct COmBaseFunction
{
    internal enum ENumGradApproximations { }
}
internal struct COmBaseObjectiveFunction { }
internal struct COmBaseConstraints { }
internal struct COmBaseLineSearcher { }
internal struct COmBaseOptimizer { }
internal struct COmNonLinearProgramOptimizer { }
internal struct COmException { }
internal struct COmSeriousException { }
internal struct COmWarnings { }
