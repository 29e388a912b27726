// Native host stand-in, types called by part: the native MFC, ATL, Win32 and host-program
// classes this part reaches only through pointers. Empty structs; their layouts are the byte
// offsets the code reads (stubs/NativeHost/Host keeps the objects' memory). The C++/CLI start-up
// types sit in NativeInterop.
internal struct CWnd { }
internal struct CWinApp { }
internal struct CDialog { }
internal struct CDialogEx { }
internal struct CDataExchange { }
internal struct CMenu { }
internal struct CTreeCtrl { }
internal struct CListCtrl { }
internal struct CComboBox { }
internal struct CButton { }
internal struct CImageList { }
internal struct CObject { }
internal struct CRuntimeClass { }
internal struct CRect { }
internal struct CPoint { }
internal struct CCreateContext { }
internal struct CStringArray { }
internal struct CStringList { internal struct CNode { } }
internal struct __POSITION { }
internal struct AFX_MSGMAP { }
internal struct AFX_MODULE_STATE { }
internal struct HWND__ { }
internal struct HMENU__ { }
internal struct HINSTANCE__ { }
internal struct _TREEITEM { }
internal struct _IMAGELIST { }
internal struct tagRECT { }
internal struct tagNMHDR { }
internal struct tagLVITEMA { }
/// <summary>The native string seen read-only (same 4-byte slot as StringValue).</summary>
internal struct StringView { }

internal struct CASPEN4WinApp { }
internal struct CAlpineWinApp
{
	internal enum SecurityLevels { }
}
internal struct CAboutDlg { }
internal struct CASPENSplash { }
internal struct CComboBRAVILIOLocations { }
internal struct CDefineDataLocation { }
internal struct CImportDlg { }
internal struct CTransferDlg { }
internal struct CASPENLocation { }
internal struct CLTCSPManager { }
internal struct CExpNodeResidentMDS30 { }
internal struct CExpNodeSurvey { }
internal struct CSurveyRS { }
internal struct CDeficiencyDlg { }
/// <summary>Deficiency item data: ten native strings (40 bytes), the user ID at +16.</summary>
internal struct CDefData { }
internal struct CLetterSectionQuestion { }
internal struct CZallenixDatabase { }
internal struct CZallenixTransferWrapper { }
internal struct CBrowseGridDataMgrMem { }
internal struct CTransferMergeSpecialty1557
{
	internal struct CBrowseGrid1557DataMgrMem { }
}
internal struct CDllIsolationWrapperBase { }

namespace ZallenixSemaphore
{
	internal struct CSemaphore { }
}

namespace ATL
{
	internal struct CComBSTR { }
	internal struct COleDateTime { }
	internal struct COleDateTimeSpan { }
	internal struct _ATL_SAFE_ALLOCA_IMPL
	{
		internal struct CAtlSafeAllocBufferManager
		{
			internal struct CAtlSafeAllocBufferNode { }
		}
	}
}

namespace NativeInterop
{
	internal struct LanguageSupport { }
	internal struct NativeHandleSlot { }
	internal struct ThisModule { }
	internal struct Progress
	{
		internal enum State { InitialState }
	}
	internal enum __enative_startup_state { __uninitialized }
}
