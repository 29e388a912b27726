// Native host stand-in, functions called by part: the Win32, C runtime and MFC functions and
// the host program's own short-named functions that this part's Module1 calls, and the C++/CLI
// start-up fields. Memory, CString, windows (tree-view messages, dialog items, posted
// messages), menus and exceptions do the real work in stubs/NativeHost/Host; dialog data
// exchange, message maps, runtime classes, dialog and node bodies and start-up code are plain.
using System;
using NativeHost;
using NativeInterop;

internal partial class Module1
{
	// C++/CLI start-up state
	internal static int exitStarted;
	internal static Progress.State bbv;
	internal static bool unloadPending;
	internal static Progress.State bca;
	internal static int bcc;
	internal static Progress.State bcf;
	internal static Progress.State bci;
	internal static bool bck;
	internal static bool bcm;
	internal static int moduleReferenceCount;
	internal static bool bcq;
	internal static uint exitListCapacity;
	internal static unsafe delegate*<void>* exitListBegin;
	internal static unsafe delegate*<void>* exitListEnd;
	internal static unsafe void* lockHandle;
	internal static int lockCount;
	internal static uint __native_dllmain_reason = uint.MaxValue;
	internal static uint __native_vcclrit_reason = uint.MaxValue;
	internal static __enative_startup_state __native_startup_state;
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	internal static uint __exit_list_size_app_domain;
	private static object lockObject;

	// C runtime
	internal static unsafe void* malloc(uint size) => LowMemory.Alloc(size);
	internal static unsafe void* @new(uint size) => LowMemory.Alloc(size);
	internal static unsafe void delete(void* p) => LowMemory.Free(p);
	internal static double ceil(double x) => Math.Ceiling(x);
	internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> pfn, void* pObj) => pfn(pObj);
	/// <summary>
	/// The function pointer is neither stored nor ever called, and the stub still returns 0. In the
	/// C runtime, _atexit_m registers the function so that it runs at exit.
	/// </summary>
	internal static unsafe int _atexit_m(delegate*<void> func) => 0;
	internal static void _app_exit_callback() { }
	internal static void _exit_callback() { }
	internal static void _cexit() { }
	/// <summary>
	/// The pointer comes back unchanged. The C runtime encodes it with a per-process secret.
	/// </summary>
	internal static unsafe void* _encode_pointer(void* ptr) => ptr;
	internal static void bui() { }
	internal static bool bux() => false;
	internal static bool buy() => false;
	internal static void bva() { }
	internal static unsafe void bvo(LanguageSupport* languageSupport) { }
	internal static void bvr() { }
	internal static void SetLockObject(object value) => lockObject = value;
	internal static object GetLockObject() => lockObject;
	internal static void ClearLockObject() => lockObject = null;
	/// <summary>
	/// This throws TypeInitializationException, whereas the C++/CLI runtime throws its own
	/// ModuleLoadException.
	/// </summary>
	internal static void ThrowModuleLoadException(string message, Exception inner) => throw new TypeInitializationException(message, inner);
	internal static void ThrowNestedModuleLoadException(Exception inner, Exception nested) => throw new AggregateException(inner, nested);
	internal static void AddDomainUnloadHandler(EventHandler handler) => AppDomain.CurrentDomain.DomainUnload += handler;

	// MFC
	internal static void AfxThrowMemoryException() => Afx.ThrowMemoryException();
	internal static void AfxThrowOleException(int sc) => Afx.ThrowOleException(sc);
	internal static void AfxThrowInvalidArgException() => Afx.ThrowInvalidArgException();
	internal static unsafe AFX_MODULE_STATE* AfxGetModuleState() => (AFX_MODULE_STATE*)Afx.ModuleState;
	/// <summary>
	/// This always gives null. MFC returns a module handle, falling back to the default resource
	/// handle.
	/// </summary>
	internal static unsafe HINSTANCE__* AfxFindResourceHandle(sbyte* lpszName, sbyte* lpszType) => null;
	internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) { }
	/// <summary>
	/// Neither direction of exchange happens, so the string and the control both stay as they were.
	/// MFC's DDX_Text copies text between the control and the string.
	/// </summary>
	internal static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, StringValue* value) { }
	internal static unsafe void DDV_MaxChars(CDataExchange* pDX, StringValue* value, int nChars) { }
	internal static unsafe void bxv(CDialogEx* c) { }
	internal static unsafe void caw(CDialog* c) { }
	internal static unsafe void cmy(CDialogEx* c) { }
	internal static unsafe void DoDataExchange(CDialogEx* c, CDataExchange* pDX) { }
	internal static unsafe AFX_MSGMAP* bea() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* bfl() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* bhl() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* bih() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* bjg() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* bkk() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe AFX_MSGMAP* brl() => (AFX_MSGMAP*)Afx.FixedBlock;
	internal static unsafe CRuntimeClass* cdb() => (CRuntimeClass*)Afx.FixedBlock;
	internal static unsafe CRuntimeClass* cey() => (CRuntimeClass*)Afx.FixedBlock;
	internal static unsafe CRuntimeClass* cgs() => (CRuntimeClass*)Afx.FixedBlock;

	// CWnd and controls
	internal static unsafe CWnd* GetDlgItem(CWnd* c, int nID) => (CWnd*)Windows.DialogItem(*(int*)((nint)c + 32), nID);
	internal static unsafe int cdq(CWnd* c, int nCmd) => 0;
	internal static unsafe void ccz(CWnd* c) { }
	internal static unsafe void cda(CWnd* c) { }
	internal static unsafe CWnd* WindowFromHandle(HWND__* hWnd) => (CWnd*)Windows.FromHandle((int)hWnd);
	/// <summary>
	/// No box is shown. The stub returns Windows.MessageBoxAnswer, which is IDOK unless set, in
	/// place of the button a user pressed.
	/// </summary>
	internal static unsafe int MessageBox(CWnd* c, sbyte* lpszText, sbyte* lpszCaption, uint nType) => Windows.MessageBoxAnswer;
	internal static unsafe int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType) => Windows.MessageBoxAnswer;
	internal static unsafe HWND__* GetDesktopWindow() => (HWND__*)1;

	/// <summary>
	/// Only a new handle is written at +32, and class, style, rectangle, parent and ID are ignored.
	/// MFC creates a real window, and it returns 0 when that fails.
	/// </summary>
	internal static unsafe int CreateWindow(CWnd* c, sbyte* lpszClassName, sbyte* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID, CCreateContext* pContext)
	{
		*(int*)((nint)c + 32) = Windows.NewHandle();
		return 1;
	}

	internal static unsafe int CreateComboBox(CComboBox* c, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID) => CreateWindow((CWnd*)c, null, null, dwStyle, rect, pParentWnd, nID, null);

	internal static unsafe int SendMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam) => Windows.SendMessage((int)hWnd, msg, wParam, lParam);
	internal static unsafe _TREEITEM* SendMessageA(HWND__* hWnd, uint msg, uint wParam, _TREEITEM* lParam) => (_TREEITEM*)Windows.SendMessage((int)hWnd, msg, wParam, (int)lParam);
	internal static unsafe _TREEITEM* SendMessageA(int* hWnd, uint msg, uint wParam, _TREEITEM* lParam) => (_TREEITEM*)Windows.SendMessage((int)hWnd, msg, wParam, (int)lParam);
	internal static unsafe int PostMessageA(int* hWnd, uint msg, uint wParam, void* lParam) => Windows.PostMessage((int)hWnd, msg, wParam, (int)lParam);

	// CTreeCtrl (window handle at +32), CListCtrl
	internal static unsafe CDefData* GetTreeItemData(CTreeCtrl* c, _TREEITEM* hItem) => (CDefData*)Windows.GetTreeItemData(*(int*)((nint)c + 32), (int)hItem);
	internal static unsafe int ItemHasChildren(CTreeCtrl* c, _TREEITEM* hItem) => Windows.TreeItemHasChildren(*(int*)((nint)c + 32), (int)hItem) ? 1 : 0;
	/// <summary>
	/// This reports success without changing the item's text, image or state, which
	/// CTreeCtrl::SetItem would change.
	/// </summary>
	internal static unsafe int SetTreeItem(CTreeCtrl* c, _TREEITEM* hItem, uint nMask, sbyte* lpszItem, int nImage, int nSelectedImage, uint nState, uint nStateMask, int lParam) => 1;
	/// <summary>
	/// No item is added, yet the stub returns index 0 as if the insert succeeded.
	/// CListCtrl::InsertItem returns the new item's index or -1.
	/// </summary>
	internal static unsafe int InsertListItem(CListCtrl* c, uint nMask, int nItem, sbyte* lpszItem, uint nState, uint nStateMask, int nImage, int lParam) => 0;
	/// <summary>
	/// This is null for every handle. CImageList::FromHandle gives a temporary object for a
	/// non-null handle.
	/// </summary>
	internal static unsafe CImageList* ImageListFromHandle(int hImageList) => null;

	// Menus
	internal static unsafe int EnableMenuItem(HMENU__* hMenu, uint uIDEnableItem, uint uEnable) => Menus.EnableMenuItem((int)hMenu, uIDEnableItem, uEnable);
	internal static unsafe HMENU__* GetSubMenu(HMENU__* hMenu, int nPos) => (HMENU__*)Menus.GetSubMenu((int)hMenu, nPos);
	/// <summary>
	/// Like a failed Win32 LoadMenu, this always gives null. As a result, the code behaves as if
	/// the menu resource were missing.
	/// </summary>
	internal static unsafe HMENU__* LoadMenuA(HINSTANCE__* hInstance, sbyte* lpMenuName) => null;
	internal static unsafe CMenu* MenuFromHandle(HMENU__* hMenu) => (CMenu*)Menus.FromHandle((int)hMenu);

	internal static unsafe int AttachMenu(CMenu* c, HMENU__* hMenu)
	{
		*(int*)((nint)c + 4) = (int)hMenu;
		return hMenu != null ? 1 : 0;
	}

	// Local OS
	internal static unsafe HINSTANCE__* GetModuleHandleA(sbyte* lpModuleName) => null;
	internal static unsafe HINSTANCE__* LoadLibraryA(sbyte* lpLibFileName) => null;
	/// <summary>
	/// Nothing is freed, unlike the real SysFreeString.
	/// </summary>
	internal static unsafe void SysFreeString(char* bstr) { }

	internal static unsafe int SetCurrentDirectoryA(sbyte* lpPathName)
	{
		try
		{
			Environment.CurrentDirectory = new string(lpPathName);
			return 1;
		}
		catch (Exception)
		{
			return 0;
		}
	}

	// CString (StringValue, StringView and CStringEx share one slot layout)
	internal static unsafe StringValue* SetString(StringValue* c, sbyte* psz)
	{
		CString.Set(c, psz);
		return c;
	}

	internal static unsafe StringValue* SetString(StringValue* c, StringValue* src)
	{
		CString.Set(c, CString.GetBytes(src));
		return c;
	}

	internal static unsafe int CompareString(StringValue* c, sbyte* psz) => CString.Compare(c, psz);
	internal static unsafe sbyte* GetString(StringView* c) => CString.GetString(c);
	internal static unsafe sbyte* cjp(StringView* c) => CString.GetString(c);
	internal static unsafe void ConstructString(StringValue* c, StringValue* src) => CString.Construct(c, CString.GetBytes(src));
	internal static unsafe void DestroyString(StringValue* c) => CString.Release(c);
	internal static unsafe bool IsEmpty(StringView* c) => CString.GetLength(c) == 0;
	internal static unsafe void Empty(StringView* c) => CString.Set(c, new byte[0]);
	internal static unsafe void AssignString(CStringEx* c, CStringEx* src) => CString.Construct(c, CString.GetBytes(src));
	internal static unsafe void ReleaseString(CStringEx* c) => CString.Release(c);

	/// <summary>CStringArray::SetAtGrow: elements (string slots) at +4, count at +8, capacity at +12.</summary>
	internal static unsafe void SetAtGrow(CStringArray* c, int nIndex, StringValue* newElement)
	{
		int* array = (int*)c;
		if (nIndex >= array[3])
		{
			int capacity = Math.Max(nIndex + 1, array[3] * 2);
			int* grown = (int*)LowMemory.Alloc((uint)capacity * 4);
			for (int i = 0; i < array[2]; i++)
				grown[i] = ((int*)array[1])[i];
			LowMemory.Free((void*)array[1]);
			array[1] = (int)grown;
			array[3] = capacity;
		}
		if (nIndex >= array[2])
			array[2] = nIndex + 1;
		CString.Set((int*)array[1] + nIndex, CString.GetBytes(newElement));
	}

	// CDefData: ten strings
	internal static unsafe CDefData* ConstructDefData(CDefData* c)
	{
		for (int i = 0; i < 10; i++)
			CString.Init((int*)c + i);
		return c;
	}

	internal static unsafe void DestroyDefData(CDefData* c)
	{
		for (int i = 0; i < 10; i++)
			CString.Release((int*)c + i);
	}

	// Host program's own classes: plain
	internal static unsafe CComboBRAVILIOLocations* ConstructComboLocations(CComboBRAVILIOLocations* c) => c;
	internal static unsafe CExpNodeResidentMDS30* ConstructExpNodeResident(CExpNodeResidentMDS30* c, int p) => c;
	internal static unsafe CExpNodeSurvey* ConstructSurveyNode(CExpNodeSurvey* c, int p) => c;
	internal static unsafe void bin(CDefineDataLocation* c, int index) { }
	internal static unsafe void biq(CDefineDataLocation* c, int location) { }
	internal static unsafe void bix(CDefineDataLocation* c) { }
	internal static unsafe void bjk(CImportDlg* c) { }
	internal static unsafe void bkr(CTransferDlg* c) { }
	internal static unsafe void bkc(CLTCSPManager* c) { }
	internal static unsafe void bjz(CLTCSPManager* c) { }
	internal static unsafe void blf(CExpNodeResidentMDS30* c) { }
	internal static unsafe void blg(CExpNodeResidentMDS30* c) { }
	internal static unsafe void civ(CBrowseGridDataMgrMem* c) { }
	internal static unsafe void ConstructStringArray(CZallenixStringArray* c, CZallenixStringArray* src) { }
	internal static unsafe void DestroyStringArray(CZallenixStringArray* c) { }
	internal static unsafe void ConstructVersionInfo(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* src) { }
	internal static unsafe void DestroyVersionInfo(CZallenixDatabaseVersionInfo* c) { }
	internal static unsafe void cbg(ZallenixSemaphore.CSemaphore* c, int p) { }
	internal static unsafe void DestroySemaphore(ZallenixSemaphore.CSemaphore* c) { }
}
