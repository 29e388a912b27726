/*
 * Thin helpers over native MFC/ATL objects that read and write fields at fixed byte offsets from a
 * raw pointer, plus a few managed checks for data transfer. Pointers and window handles are stored
 * as 32-bit ints, and every CWnd-derived object keeps its window handle at +32. So "self + 188" is
 * the handle of the control embedded at +156, and "self + 356" is the handle of the control at
 * +324. Most UI helpers send raw Win32 messages to those handles. The import and export checks
 * compare the running application's version with a transfer source or destination and ask the user
 * through message boxes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Turns a failing HRESULT into an MFC exception. -2147024882 is E_OUTOFMEMORY and raises a
    /// memory exception; any other value, including success codes, goes to AfxThrowOleException.
    /// The method never returns normally.
    /// </summary>
    internal static void ThrowOnHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }

        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Frees memory with the native delete. The Create* factories pass it as the deallocator when a
    /// constructor throws.
    /// </summary>
    internal unsafe static void FreeMemory(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Reads the database pointer stored as an int at +788. SetZallenixDatabase writes the same
    /// slot, so this returns whatever was last stored there.
    /// </summary>
    internal unsafe static CZallenixDatabase* GetZallenixDatabase(CASPEN4WinApp* self)
    {
        return (CZallenixDatabase*)*(int*)((nint)self + 788);
    }

    internal unsafe static void InitAboutDialog(CAboutDlg* self)
    {
        bxv((CDialogEx*)self);
    }

    internal unsafe static void ExchangeAboutData(CAboutDlg* self, CDataExchange* pDX)
    {
        DoDataExchange((CDialogEx*)self, pDX);
    }

    /// <summary>
    /// Ignores self and returns the message map from bea.
    /// </summary>
    internal unsafe static AFX_MSGMAP* GetAboutMessageMap(CAboutDlg* self)
    {
        return bea();
    }

    /// <summary>
    /// CompareString returns 0 on a match, so a result of 0 maps to true; the byte round trip does
    /// not change the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringEqualsText(StringValue* str1, sbyte* psz2)
    {
        return (byte)(CompareString(str1, psz2) == 0 ? 1 : 0) != 0;
    }

    internal unsafe static int MessageBox(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType)
    {
        return MessageBoxA(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Reads the BSTR pointer held in the object's first 4 bytes and hands it to SysFreeString.
    /// </summary>
    internal unsafe static void FreeBstr(ATL.CComBSTR* self)
    {
        SysFreeString((char*)*(int*)self);
    }

    internal unsafe static CWinApp* AfxGetApp()
    {
        // The current application object is the pointer stored at +4 of the module state.
        return (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4);
    }

    /// <summary>
    /// A null self gives a null handle instead of a read through null. The other helpers here read
    /// +32 directly and have no such check.
    /// </summary>
    internal unsafe static HWND__* GetSafeHwnd(CWnd* self)
    {
        int hwnd;
        if (self == null)
        {
            hwnd = 0;
        }
        else
        {
            hwnd = *(int*)((nint)self + 32);
        }

        return (HWND__*)hwnd;
    }

    /// <summary>
    /// Stores the span as a fraction of days, plus a status int at +8: 0 inside ±3615897 days, 1
    /// outside. Example: 1 day, 12 h, 30 min, 0 s gives 1 + 0.5 + 0.0208333 = 1.5208333, with
    /// status 0. The double is written before the range test, so an out-of-range value is kept but
    /// marked.
    /// </summary>
    internal unsafe static ATL.COleDateTimeSpan* SetDateTimeSpan(ATL.COleDateTimeSpan* self, int lDays, int nHours, int nMins, int nSecs)
    {
        double span = nHours / 24d + lDays + nMins / 1440d + nSecs / 86400d;
        *(double*)self = span;
        *(int*)((nint)self + 8) = 0;
        if (span < -3.615897e+06 || span > 3.615897e+06)
        {
            *(int*)((nint)self + 8) = 1;
        }

        return self;
    }

    /// <summary>
    /// Any non-zero byte at +992 reads as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsFlagEnabled(CASPEN4WinApp* self)
    {
        return *(byte*)((nint)self + 992) != 0;
    }

    /// <summary>
    /// The count is a plain int at +996, shared with SetUnitsCount; no range is enforced on either
    /// side.
    /// </summary>
    internal unsafe static int GetUnitsCount(CASPEN4WinApp* self)
    {
        return *(int*)((nint)self + 996);
    }

    internal unsafe static void SetUnitsCount(CASPEN4WinApp* self, int units)
    {
        *(int*)((nint)self + 996) = units;
    }

    /// <summary>
    /// The pointer is stored in the same slot at +788 that GetZallenixDatabase reads.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetZallenixDatabase(CASPEN4WinApp* self, CZallenixDatabase* pdb)
    {
        *(int*)((nint)self + 788) = (int)pdb;
        // No failure case exists; the result is always true.
        return true;
    }

    /// <summary>
    /// Copies the text into the native string held at +1012.
    /// </summary>
    internal unsafe static void SetEventId(CASPEN4WinApp* self, sbyte* inEventId)
    {
        SetString((StringValue*)((nint)self + 1012), inEventId);
    }

    /// <summary>
    /// The four permission setters each write one byte: printing +1017, export +1018, import +1019,
    /// backup +1020.
    /// </summary>
    internal unsafe static void SetAllowPrinting(CASPEN4WinApp* self, [MarshalAs(UnmanagedType.U1)] bool inAllow)
    {
        *(bool*)((nint)self + 1017) = inAllow;
    }

    internal unsafe static void SetAllowExport(CASPEN4WinApp* self, [MarshalAs(UnmanagedType.U1)] bool inAllow)
    {
        *(bool*)((nint)self + 1018) = inAllow;
    }

    internal unsafe static void SetAllowImport(CASPEN4WinApp* self, [MarshalAs(UnmanagedType.U1)] bool inAllow)
    {
        *(bool*)((nint)self + 1019) = inAllow;
    }

    internal unsafe static void SetAllowBackup(CASPEN4WinApp* self, [MarshalAs(UnmanagedType.U1)] bool inAllow)
    {
        *(bool*)((nint)self + 1020) = inAllow;
    }

    /// <summary>
    /// Returns the address of a manager embedded at +1024 rather than reading a stored pointer, so
    /// the result lives only as long as self.
    /// </summary>
    internal unsafe static CLTCSPManager* GetLtcspManager(CASPEN4WinApp* self)
    {
        return (CLTCSPManager*)((nint)self + 1024);
    }

    internal unsafe static AFX_MSGMAP* GetBravilioMessageMap(CASPEN4WinApp* self)
    {
        return bfl();
    }

    internal unsafe static void InitSplashDialog(CASPENSplash* self)
    {
        caw((CDialog*)self);
    }

    /// <summary>
    /// Keeps two copies: the native string at +976 and the managed AppData.StaffID. Both must be
    /// set together, or native and managed code see different values.
    /// </summary>
    internal unsafe static void SetStaffId(CASPEN4WinApp* self, sbyte* ID)
    {
        SetString((StringValue*)((nint)self + 976), ID);
        Zallenix.Core.AppData.Instance.StaffID = new string(ID);
    }

    /// <summary>
    /// Same two-copy update as SetStaffId, using +980 and AppData.StaffName.
    /// </summary>
    internal unsafe static void SetStaffName(CASPEN4WinApp* self, sbyte* Name)
    {
        SetString((StringValue*)((nint)self + 980), Name);
        Zallenix.Core.AppData.Instance.StaffName = new string(Name);
    }

    /// <summary>
    /// The enum is stored as its int value at +560.
    /// </summary>
    internal unsafe static void SetSecurityLevel(CASPEN4WinApp* self, CAlpineWinApp.SecurityLevels newSecurityLevel)
    {
        *(int*)((nint)self + 560) = (int)newSecurityLevel;
    }

    /// <summary>
    /// Each block gets an 8-byte header that links it into a singly linked list. The list head is
    /// the first int of the manager. A new node takes the old head, becomes the head itself, and
    /// the caller gets the address just past the header. Example: a 100-byte request mallocs 108
    /// bytes and returns node + 8. If the request is within 8 of uint.MaxValue, the size cannot
    /// hold the header, so E_INVALIDARG is thrown. When malloc fails, null is returned and the list
    /// is left unchanged.
    /// </summary>
    internal unsafe static void* AllocateSafeBuffer(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* self, uint nRequestedSize)
    {
        ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node;
        uint size = default;
        if (uint.MaxValue - nRequestedSize >= 8u)
        {
            size = nRequestedSize + 8u;
        }
        else
        {
            ThrowOnHResult(-2147024809);
        }

        node = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(size);
        if (node == null)
        {
            return null;
        }

        *(int*)node = *(int*)self;
        *(int*)self = (int)node;
        return (void*)((nint)node + 8);
    }

    /// <summary>
    /// The second string is first turned into a character pointer through GetString, so that
    /// CompareString's pointer form can be reused.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringEqualsString(StringValue* str1, StringValue* str2)
    {
        return (byte)(CompareString(str1, GetString((StringView*)str2)) == 0 ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringsDiffer(StringValue* str1, StringValue* str2)
    {
        return (CompareString(str1, GetString((StringView*)str2)) != 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// True when CompareString reports any difference, whatever its sign.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringDiffersText(StringValue* str1, sbyte* psz2)
    {
        return (CompareString(str1, psz2) != 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// Returns E_INVALIDARG on overflow and leaves *ptResult untouched; on success it writes the
    /// sum and returns 0. Example: 0xFFFFFFF0 + 0x20: MaxValue − 0xFFFFFFF0 = 15 &lt; 32, so it
    /// fails.
    /// </summary>
    internal unsafe static int AddUnsignedChecked(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024809;
        }

        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// Allocates 140 bytes and runs the constructor. The constructed flag is set only after the
    /// constructor returns, so the finally block frees the memory only when the constructor throws.
    /// A failed allocation returns null without constructing anything.
    /// </summary>
    internal unsafe static CObject* CreateComboLocations()
    {
        CComboBRAVILIOLocations* memory = (CComboBRAVILIOLocations*)@new(140u);
        bool constructed = false;
        CComboBRAVILIOLocations* result;
        try
        {
            if (memory != null)
            {
                result = ConstructComboLocations(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)memory);
            }
        }

        return (CObject*)result;
    }

    internal unsafe static CRuntimeClass* GetComboRuntimeClass()
    {
        return cdb();
    }

    internal unsafe static AFX_MSGMAP* GetComboMessageMap(CComboBRAVILIOLocations* self)
    {
        return bhl();
    }

    /// <summary>
    /// Sets the byte at +124 before creating the window, so the flag is already set while creation
    /// runs.
    /// </summary>
    internal unsafe static int CreateComboWindow(CComboBRAVILIOLocations* self, sbyte* lpszClassName, sbyte* lpszWindowName, uint dwStyle, tagRECT* rect, CWnd* pParentWnd, uint nID, CCreateContext* pContext)
    {
        *(sbyte*)((nint)self + 124) = 1;
        return CreateWindow((CWnd*)self, lpszClassName, lpszWindowName, dwStyle, rect, pParentWnd, nID, pContext);
    }

    /// <summary>
    /// Creates the combo box with a fixed style and control ID 33118. Only the rectangle and parent
    /// come from the caller.
    /// </summary>
    internal unsafe static int CreateComboInRect(CComboBRAVILIOLocations* self, CRect* Rect, CWnd* pParent)
    {
        return CreateComboBox((CComboBox*)self, 1344275235u, (tagRECT*)Rect, pParent, 33118u);
    }

    internal unsafe static int ShowWindowMessage(CWnd* self, sbyte* lpszText, sbyte* lpszCaption, uint nType)
    {
        return MessageBox(self, lpszText, lpszCaption, nType);
    }

    /// <summary>
    /// Sends BM_SETCHECK (0xF1) straight to the handle at +32 with nCheck as the state.
    /// </summary>
    internal unsafe static void SetCheck(CButton* self, int nCheck)
    {
        SendMessageA((HWND__*)*(int*)((nint)self + 32), 0xF1u, (uint)nCheck, 0);
    }

    /// <summary>
    /// Runs the base exchange first, then binds eight controls by ID to objects embedded at fixed
    /// offsets. Those offsets are what the other Define helpers later read, for example +156, +240
    /// and +324.
    /// </summary>
    internal unsafe static void DoDefineDataExchange(CDefineDataLocation* self, CDataExchange* pDX)
    {
        DoDataExchange((CDialogEx*)self, pDX);
        DDX_Control(pDX, 2267, (CWnd*)((nint)self + 156));
        DDX_Control(pDX, 2262, (CWnd*)((nint)self + 240));
        DDX_Control(pDX, 2269, (CWnd*)((nint)self + 324));
        DDX_Control(pDX, 2260, (CWnd*)((nint)self + 488));
        DDX_Control(pDX, 2108, (CWnd*)((nint)self + 612));
        DDX_Control(pDX, 2114, (CWnd*)((nint)self + 768));
        DDX_Control(pDX, 2272, (CWnd*)((nint)self + 924));
        DDX_Control(pDX, 2274, (CWnd*)((nint)self + 1080));
    }

    internal unsafe static AFX_MSGMAP* GetDefineMessageMap(CDefineDataLocation* self)
    {
        return bih();
    }

    /// <summary>
    /// Asks the control at +324 for its item count with LB_GETCOUNT (0x18B), then calls bin with
    /// every index from count − 1 down to 0. With 3 items it calls bin for 2, 1, 0; with 0 items
    /// the start index is −1 and nothing is called.
    /// </summary>
    internal unsafe static void ClearDefineItems(CDefineDataLocation* self)
    {
        int index = SendMessageA((HWND__*)*(int*)((nint)self + 356), 0x18B, 0u, 0) - 1;
        if (index >= 0)
        {
            do
            {
                bin(self, index);
                index--;
            }
            while (index >= 0);
        }
    }

    /// <summary>
    /// Passes the int stored at +1320 to biq.
    /// </summary>
    internal unsafe static void RefreshDefineLocation(CDefineDataLocation* self)
    {
        biq(self, *(int*)((nint)self + 1320));
    }

    /// <summary>
    /// Clears the byte at +1324 before calling bix. The four Mark* methods below all set the same
    /// byte back to 1.
    /// </summary>
    internal unsafe static void ResetDefineState(CDefineDataLocation* self)
    {
        *(sbyte*)((nint)self + 1324) = 0;
        bix(self);
    }

    internal unsafe static void MarkDefineDirty(CDefineDataLocation* self)
    {
        *(sbyte*)((nint)self + 1324) = 1;
    }

    internal unsafe static void MarkDefineLoaded(CDefineDataLocation* self)
    {
        *(sbyte*)((nint)self + 1324) = 1;
    }

    internal unsafe static void MarkDefineSaved(CDefineDataLocation* self)
    {
        *(sbyte*)((nint)self + 1324) = 1;
    }

    internal unsafe static void MarkDefineChanged(CDefineDataLocation* self)
    {
        *(sbyte*)((nint)self + 1324) = 1;
    }

    /// <summary>
    /// Reads the selection of dialog item 2249 with CB_GETCURSEL (0x147). Selection 2 passes 0 to
    /// cdq for the control at +240. Selection 0 passes 1 for both +240 and +156, then returns
    /// early. Any other value, including −1 for no selection, passes 1 for +240. Every path except
    /// selection 0 then sends BM_SETCHECK 0 to the +156 control's handle (+188) and passes 0 to cdq
    /// for +156.
    /// </summary>
    internal unsafe static void UpdateDefineRadioState(CDefineDataLocation* self)
    {
        int selection = SendMessageA((HWND__*)*(int*)((nint)GetDlgItem((CWnd*)self, 2249) + 32), 0x147u, 0u, 0);
        if (selection == 2)
        {
            cdq((CWnd*)((nint)self + 240), 0);
        }
        else
        {
            cdq((CWnd*)((nint)self + 240), 1);
            if (selection == 0)
            {
                cdq((CWnd*)((nint)self + 156), 1);
                return;
            }
        }

        SendMessageA((HWND__*)*(int*)((nint)self + 188), 0xF1u, 0u, 0);
        cdq((CWnd*)((nint)self + 156), 0);
    }

    /// <summary>
    /// Calls ccz on the dialog first, then clears the list items.
    /// </summary>
    internal unsafe static void ResetDefineControls(CDefineDataLocation* self)
    {
        ccz((CWnd*)self);
        ClearDefineItems(self);
    }

    /// <summary>
    /// Reads the location pointer stored at +312.
    /// </summary>
    internal unsafe static CASPENLocation* GetImportLocation(CImportDlg* self)
    {
        return (CASPENLocation*)*(int*)((nint)self + 312);
    }

    internal unsafe static void DoImportExchange(CImportDlg* self, CDataExchange* pDX)
    {
        DoDataExchange((CDialogEx*)self, pDX);
        DDX_Control(pDX, 2176, (CWnd*)((nint)self + 156));
    }

    internal unsafe static AFX_MSGMAP* GetImportMessageMap(CImportDlg* self)
    {
        return bjg();
    }

    /// <summary>
    /// The three ShowImportState methods each pass 1 to cdq for one group of controls and 0 for the
    /// others, then call bjk. A: 2176. B: 2357 and 2356. C: 2139 and 2278. The 0 calls always come
    /// before the 1 calls.
    /// </summary>
    internal unsafe static void ShowImportStateA(CImportDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2357), 0);
        cdq(GetDlgItem((CWnd*)self, 2356), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 0);
        cdq(GetDlgItem((CWnd*)self, 2278), 0);
        cdq(GetDlgItem((CWnd*)self, 2176), 1);
        bjk(self);
    }

    internal unsafe static void ShowImportStateB(CImportDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2176), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 0);
        cdq(GetDlgItem((CWnd*)self, 2278), 0);
        cdq(GetDlgItem((CWnd*)self, 2357), 1);
        cdq(GetDlgItem((CWnd*)self, 2356), 1);
        bjk(self);
    }

    internal unsafe static void ShowImportStateC(CImportDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2176), 0);
        cdq(GetDlgItem((CWnd*)self, 2357), 0);
        cdq(GetDlgItem((CWnd*)self, 2356), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 1);
        cdq(GetDlgItem((CWnd*)self, 2278), 1);
        bjk(self);
    }

    internal unsafe static int SetCurrentDirectory(sbyte* lpPathName)
    {
        return SetCurrentDirectoryA(lpPathName);
    }

    /// <summary>
    /// Accepts the server only when the certificate's hash string equals one fixed hex string. The
    /// sender, the chain and the policy-error flags are not consulted, so any other certificate is
    /// rejected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ValidateServerCertificate(object inSender, System.Security.Cryptography.X509Certificates.X509Certificate inCertificate, System.Security.Cryptography.X509Certificates.X509Chain inChain, System.Net.Security.SslPolicyErrors inSslPolicyErrors)
    {
        return inCertificate.GetCertHashString().Equals("62DF2C9B9EABFEDCF42B8F9DFC4E481E9F0D3129");
    }

    /// <summary>
    /// Runs bkc and then bjz on the same manager, in that order.
    /// </summary>
    internal unsafe static void ResetLtcspManager(CLTCSPManager* self)
    {
        bkc(self);
        bjz(self);
    }

    internal unsafe static void DoTransferExchange(CTransferDlg* self, CDataExchange* pDX)
    {
        DoDataExchange((CDialogEx*)self, pDX);
        DDX_Control(pDX, 2180, (CWnd*)((nint)self + 156));
    }

    internal unsafe static AFX_MSGMAP* GetTransferMessageMap(CTransferDlg* self)
    {
        return bkk();
    }

    /// <summary>
    /// Reads the location pointer stored at +296, a different offset from the import dialog's +312.
    /// </summary>
    internal unsafe static CASPENLocation* GetTransferLocation(CTransferDlg* self)
    {
        return (CASPENLocation*)*(int*)((nint)self + 296);
    }

    /// <summary>
    /// Mirrors the import states with 2541 in place of 2357 and 2180 in place of 2176, finishing
    /// with bkr. A shows 2180; B shows 2541 and 2356; C shows 2139 and 2278.
    /// </summary>
    internal unsafe static void ShowTransferStateA(CTransferDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2541), 0);
        cdq(GetDlgItem((CWnd*)self, 2356), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 0);
        cdq(GetDlgItem((CWnd*)self, 2278), 0);
        cdq(GetDlgItem((CWnd*)self, 2180), 1);
        bkr(self);
    }

    internal unsafe static void ShowTransferStateB(CTransferDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2180), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 0);
        cdq(GetDlgItem((CWnd*)self, 2278), 0);
        cdq(GetDlgItem((CWnd*)self, 2541), 1);
        cdq(GetDlgItem((CWnd*)self, 2356), 1);
        bkr(self);
    }

    internal unsafe static void ShowTransferStateC(CTransferDlg* self)
    {
        cdq(GetDlgItem((CWnd*)self, 2180), 0);
        cdq(GetDlgItem((CWnd*)self, 2541), 0);
        cdq(GetDlgItem((CWnd*)self, 2356), 0);
        cdq(GetDlgItem((CWnd*)self, 2139), 1);
        cdq(GetDlgItem((CWnd*)self, 2278), 1);
        bkr(self);
    }

    /// <summary>
    /// Same guarded allocate-and-construct pattern as CreateComboLocations, with 156 bytes and a
    /// constructor argument of 0.
    /// </summary>
    internal unsafe static CObject* CreateExpNodeResident()
    {
        CExpNodeResidentMDS30* memory = (CExpNodeResidentMDS30*)@new(156u);
        bool constructed = false;
        CExpNodeResidentMDS30* result;
        try
        {
            if (memory != null)
            {
                result = ConstructExpNodeResident(memory, 0);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)memory);
            }
        }

        return (CObject*)result;
    }

    internal unsafe static CRuntimeClass* GetExpNodeRuntimeClass()
    {
        return cey();
    }

    /// <summary>
    /// Command 33333 calls blf and 33342 calls blg. Any other command does nothing, and 1 is
    /// returned in every case.
    /// </summary>
    internal unsafe static int HandleExpCommand(CExpNodeResidentMDS30* self, uint Command)
    {
        if (Command != 33333u)
        {
            if (Command == 33342u)
            {
                blg(self);
            }
        }
        else
        {
            blf(self);
        }

        return 1;
    }

    internal unsafe static int GetExpMenuId(CExpNodeResidentMDS30* self)
    {
        return 1318;
    }

    /// <summary>
    /// Leaves the menu unchanged and always reports 1.
    /// </summary>
    internal unsafe static int PrepareExpMenu(CExpNodeResidentMDS30* self, CMenu* menu)
    {
        return 1;
    }

    internal unsafe static uint EnableMenuItemState(CMenu* self, uint nIDEnableItem, uint nEnable)
    {
        // The menu handle is the int at +4 of the CMenu.
        return (uint)EnableMenuItem((HMENU__*)*(int*)((nint)self + 4), nIDEnableItem, nEnable);
    }

    /// <summary>
    /// The three tree navigation helpers send TVM_GETNEXTITEM (4362) with codes 4 for the first
    /// child, 1 for the next sibling and 3 for the parent; a null result means no such item.
    /// </summary>
    internal unsafe static _TREEITEM* GetFirstChildItem(CTreeCtrl* self, _TREEITEM* hItem)
    {
        return (_TREEITEM*)SendMessageA((HWND__*)*(int*)((nint)self + 32), 4362u, 4u, (int)hItem);
    }

    internal unsafe static _TREEITEM* GetNextSiblingItem(CTreeCtrl* self, _TREEITEM* hItem)
    {
        return (_TREEITEM*)SendMessageA((HWND__*)*(int*)((nint)self + 32), 4362u, 1u, (int)hItem);
    }

    internal unsafe static _TREEITEM* GetParentItem(CTreeCtrl* self, _TREEITEM* hItem)
    {
        return (_TREEITEM*)SendMessageA((HWND__*)*(int*)((nint)self + 32), 4362u, 3u, (int)hItem);
    }

    /// <summary>
    /// Mask 1 (TVIF_TEXT) updates only the text; image, state and lParam arguments are zero and
    /// ignored.
    /// </summary>
    internal unsafe static int SetTreeItemText(CTreeCtrl* self, _TREEITEM* hItem, sbyte* lpszItem)
    {
        return SetTreeItem(self, hItem, 1u, lpszItem, 0, 0, 0u, 0u, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasPendingSurvey(CExpNodeSurvey* self)
    {
        return false;
    }

    /// <summary>
    /// The survey node holds three strings at +96, +100 and +104, then five int flags at +108
    /// through +124. The last flag ends at byte 128, which is exactly the size CreateSurveyNode
    /// allocates.
    /// </summary>
    internal unsafe static void SetSurveyEventId(CExpNodeSurvey* self, sbyte* EventID)
    {
        SetString((StringValue*)((nint)self + 96), EventID);
    }

    internal unsafe static void SetSurveyFacId(CExpNodeSurvey* self, sbyte* FacID)
    {
        SetString((StringValue*)((nint)self + 100), FacID);
    }

    internal unsafe static void SetSurveyFacIntId(CExpNodeSurvey* self, sbyte* inFacIntID)
    {
        SetString((StringValue*)((nint)self + 104), inFacIntID);
    }

    internal unsafe static int GetHasForms(CExpNodeSurvey* self)
    {
        return *(int*)((nint)self + 108);
    }

    internal unsafe static void SetHasForms(CExpNodeSurvey* self, int HasForms)
    {
        *(int*)((nint)self + 108) = HasForms;
    }

    internal unsafe static int GetHasLetters(CExpNodeSurvey* self)
    {
        return *(int*)((nint)self + 112);
    }

    internal unsafe static void SetHasLetters(CExpNodeSurvey* self, int HasLetters)
    {
        *(int*)((nint)self + 112) = HasLetters;
    }

    internal unsafe static int GetHasQI(CExpNodeSurvey* self)
    {
        return *(int*)((nint)self + 116);
    }

    internal unsafe static void SetHasQI(CExpNodeSurvey* self, int HasQI)
    {
        *(int*)((nint)self + 116) = HasQI;
    }

    internal unsafe static int GetHasPhotos(CExpNodeSurvey* self)
    {
        return *(int*)((nint)self + 120);
    }

    internal unsafe static void SetHasPhotos(CExpNodeSurvey* self, int HasPhotos)
    {
        *(int*)((nint)self + 120) = HasPhotos;
    }

    internal unsafe static int GetIsRecycled(CExpNodeSurvey* self)
    {
        return *(int*)((nint)self + 124);
    }

    internal unsafe static void SetIsRecycled(CExpNodeSurvey* self, int IsRecycled)
    {
        *(int*)((nint)self + 124) = IsRecycled;
    }

    /// <summary>
    /// Allocates 128 bytes, matching the field layout above, and uses the same guarded construction
    /// as the other factories.
    /// </summary>
    internal unsafe static CObject* CreateSurveyNode()
    {
        CExpNodeSurvey* memory = (CExpNodeSurvey*)@new(128u);
        bool constructed = false;
        CExpNodeSurvey* result;
        try
        {
            if (memory != null)
            {
                result = ConstructSurveyNode(memory, 0);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), (void*)memory);
            }
        }

        return (CObject*)result;
    }

    internal unsafe static CRuntimeClass* GetSurveyRuntimeClass()
    {
        return cgs();
    }

    internal unsafe static void OnSurveyNodeReset(CExpNodeSurvey* self)
    {
    }

    /// <summary>
    /// Swaps the arguments so the StringValue comes first, which lets it reuse CompareString's
    /// pointer form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TextEqualsString(sbyte* psz1, StringValue* str2)
    {
        return (byte)(CompareString(str2, psz1) == 0 ? 1 : 0) != 0;
    }

    /// <summary>
    /// The element count is the int at +8, and the element array pointer is at +4.
    /// </summary>
    internal unsafe static int GetStringArraySize(CStringArray* self)
    {
        return *(int*)((nint)self + 8);
    }

    /// <summary>
    /// Elements are 4 bytes apart, so index 3 on an array at B yields B + 12. An index below 0 or
    /// at or past the count calls AfxThrowInvalidArgException; the null return is reached only if
    /// that call returns.
    /// </summary>
    internal unsafe static StringValue* GetStringAt(CStringArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (StringValue*)(nIndex * 4 + *(int*)((nint)self + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// Performs exactly the same check and address computation as GetStringAt.
    /// </summary>
    internal unsafe static StringValue* GetStringAtChecked(CStringArray* self, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((nint)self + 8))
        {
            return (StringValue*)(nIndex * 4 + *(int*)((nint)self + 4));
        }

        AfxThrowInvalidArgException();
        return null;
    }

    /// <summary>
    /// The list head pointer at +4 is used directly as the first position; a null head means an
    /// empty list.
    /// </summary>
    internal unsafe static __POSITION* GetStringListHead(CStringList* self)
    {
        return (__POSITION*)*(int*)((nint)self + 4);
    }

    /// <summary>
    /// A position is a node pointer. The node's first int holds the next node and its string sits
    /// at +8. The call advances *rPosition before returning, and a null position throws. A loop
    /// ends when the position comes back null.
    /// </summary>
    internal unsafe static StringValue* GetStringListNext(CStringList* self, __POSITION** rPosition)
    {
        CStringList.CNode* node = (CStringList.CNode*)*(int*)rPosition;
        if (node == null)
        {
            AfxThrowInvalidArgException();
        }

        *(int*)rPosition = *(int*)node;
        return (StringValue*)((nint)node + 8);
    }

    internal unsafe static CZallenixTransferWrapper* GetTransferWrapper(CZallenixTransferWrapper* self)
    {
        return self;
    }

    /// <summary>
    /// Hides the status display first, then shows a wrapped exception that keeps e as its inner
    /// exception.
    /// </summary>
    internal static void HandleTransferException(Exception e)
    {
        Zallenix.Transfer.TransferParent.HideStatus();
        Zallenix.Transfer.TransferParent.ShowUserFriendlyException(new Exception("An error occured during transfer", e));
    }

    internal static void HandleFinalException(Exception e)
    {
        Zallenix.Transfer.TransferParent.HideStatus();
        Zallenix.Transfer.TransferParent.ShowUserFriendlyException(new Exception("An critical error occured while closing resources.  " + "It is highly recommended that you close this application and restart it.", e));
    }

    internal static Zallenix.Db.Database GetLocalDatabase()
    {
        return Zallenix.Core.AppData.Instance.Database;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckImportVersion(Zallenix.Transfer.TransferDatasource source)
    {
        Zallenix.Core.BravilioVersion appVersion = Zallenix.Core.AppData.Instance.ApplicationVersion;
        Zallenix.Core.BravilioVersion minimumVersion = new Zallenix.Core.BravilioVersion("-1.0.0.0");
        Zallenix.Core.BravilioVersion allowedVersion = Zallenix.Core.BravilioVersion.GetAllowedTransferVersion(source.Database);
        string appVersionText = appVersion == null ? null : (string)appVersion;
        string sourceVersionText = (string)source.Version;
        string allowedVersionText = (string)allowedVersion;
        if (allowedVersion == minimumVersion)
        {
            switch (Zallenix.Core.BravilioVersion.TransferCompare(source.Version, appVersion))
            {
                case -2:
                    System.Windows.Forms.MessageBox.Show("Problem comparing the import file (version " + sourceVersionText + ") and current application (version " + appVersionText + ") versions.  This import can not be completed.");
                    return false;
                case 1:
                    if (System.Windows.Forms.MessageBox.Show("The import file (version " + sourceVersionText + ") is older than the current application (version " + appVersionText + ").  Are you sure you wish to continue with the transfer?", "Version Mismatch", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }

                    break;
                case -1:
                    System.Windows.Forms.MessageBox.Show("The import file (version " + sourceVersionText + ") is newer than the current application (version " + appVersionText + ").  This import can not be completed.", "Version Mismatch");
                    return false;
            }
        }
        else
        {
            // When a minimum is recorded, an application older than that minimum is refused before
            // any other check is made; an application without a version goes on to "cannot compare".
            if (appVersion != null && appVersion < allowedVersion)
            {
                System.Windows.Forms.MessageBox.Show("The transfer file is incompatible with the current application version (" + appVersionText + ").\n" + "An application version of " + allowedVersionText + " or later is required to import this file.\n" + "This import can not be completed.", "Application out of Date");
                return false;
            }

            switch (Zallenix.Core.BravilioVersion.TransferCompare(source.Version, appVersion))
            {
                case -2:
                    System.Windows.Forms.MessageBox.Show("Problem comparing the import file (version " + sourceVersionText + ") and current application (version " + appVersionText + ") versions.  This import can not be completed.", "Version Mismatch");
                    return false;
                case 1:
                    if (System.Windows.Forms.MessageBox.Show("The import file (version " + sourceVersionText + ") is older than the current application (version " + appVersionText + ").  Are you sure you wish to continue with the transfer?", "Version Mismatch", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }

                    break;
            }

            // Asks again whenever the source is newer than the application, even after the
            // older-file prompt above has passed.
            if (appVersion < source.Version)
            {
                if (DialogResult.No == System.Windows.Forms.MessageBox.Show("The selected transfer source's version (" + sourceVersionText + ") is newer than the application's version (" + appVersionText + "). " + "Data may be lost if you import from this source.\n\r\n\r" + "Do you wish to continue?", "Version Mismatch", MessageBoxButtons.YesNo))
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Any non-zero TransferCompare result refuses the export, whether it is older, newer or not
    /// comparable; only an exact 0 returns true. The null checks only guard the text shown in the
    /// message.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckExportVersion(Zallenix.Core.BravilioVersion destinationVersion)
    {
        Zallenix.Core.BravilioVersion appVersion = Zallenix.Core.AppData.Instance.ApplicationVersion;
        string destinationVersionText = destinationVersion == null ? null : (string)destinationVersion;
        string appVersionText = appVersion == null ? null : (string)appVersion;
        if (0 != Zallenix.Core.BravilioVersion.TransferCompare(destinationVersion, appVersion))
        {
            System.Windows.Forms.MessageBox.Show("The export file (version " + destinationVersionText + ") is incompatible with the current application (version " + appVersionText + ").  Data can not be exported.", "Version Mismatch");
            return false;
        }

        return true;
    }

    internal unsafe static void ResetBrowseGrid(CTransferMergeSpecialty1557.CBrowseGrid1557DataMgrMem* self)
    {
        civ((CBrowseGridDataMgrMem*)self);
    }

    /// <summary>
    /// Writes the four ints in the order left, top, right, bottom, and returns the same pointer so
    /// calls can be chained.
    /// </summary>
    internal unsafe static CRect* SetRectValues(CRect* rect, int left, int top, int right, int bottom)
    {
        *(int*)rect = left;
        *(int*)((nint)rect + 4) = top;
        *(int*)((nint)rect + 8) = right;
        *(int*)((nint)rect + 12) = bottom;
        return rect;
    }

    /// <summary>
    /// Appends by growing the array at its current count. With 5 elements, the new one goes to
    /// index 5 and 5 is returned.
    /// </summary>
    internal unsafe static int AddStringElement(CStringArray* self, StringValue* newElement)
    {
        int index = *(int*)((nint)self + 8);
        SetAtGrow(self, index, newElement);
        return index;
    }

    /// <summary>
    /// Caches the module handle at +4 so that later calls skip the lookup. GetModuleHandleA is
    /// tried first; only if it returns null is LoadLibraryA called, and the byte at +8 records
    /// whether that load succeeded. If both fail, +4 stays 0 and the next call tries again.
    /// </summary>
    internal unsafe static HINSTANCE__* LoadIsolatedDll(CDllIsolationWrapperBase* self)
    {
        if (*(int*)((nint)self + 4) == 0)
        {
            CDllIsolationWrapperBase* libraryName = (CDllIsolationWrapperBase*)((nint)self + 12);
            HINSTANCE__* module = GetModuleHandleA(cjp((StringView*)libraryName));
            *(int*)((nint)self + 4) = (int)module;
            if (module == null)
            {
                HINSTANCE__* loaded = LoadLibraryA(cjp((StringView*)libraryName));
                *(int*)((nint)self + 4) = (int)loaded;
                int loadedFlag = (((nint)loaded != 0) ? 1 : 0);
                byte result = (byte)loadedFlag;
                *(sbyte*)((nint)self + 8) = (sbyte)result;
            }
        }

        return (HINSTANCE__*)*(int*)((nint)self + 4);
    }

    internal unsafe static CMenu* GetSubMenuByPosition(CMenu* self, int nPos)
    {
        return MenuFromHandle(GetSubMenu((HMENU__*)*(int*)((nint)self + 4), nPos));
    }

    /// <summary>
    /// The ID is cut to 16 bits to form an integer resource name, and (sbyte*)4 is RT_MENU. The
    /// loaded handle is attached to self and AttachMenu's result is returned.
    /// </summary>
    internal unsafe static int LoadMenuResource(CMenu* self, uint nIDResource)
    {
        ushort num = (ushort)nIDResource;
        return AttachMenu(self, LoadMenuA(AfxFindResourceHandle((sbyte*)num, (sbyte*)4), (sbyte*)num));
    }

    internal unsafe static CWnd* GetDesktopWnd()
    {
        return WindowFromHandle(GetDesktopWindow());
    }

    /// <summary>
    /// Ignores nFlags and point; it only calls cda on the window.
    /// </summary>
    internal unsafe static void HandleMouseEvent(CWnd* self, uint nFlags, CPoint point)
    {
        cda(self);
    }

    /// <summary>
    /// Returns true only when both dates have status 0 and the first is later. Negative OLE dates
    /// count whole days backward but time forward, so they are mapped to a linear scale first.
    /// Example: −1.25 gives ceil = −1, and −1 − (−1.25 − (−1)) = −0.75.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsOleDateGreater(ATL.COleDateTime* self, ATL.COleDateTime* date)
    {
        if (*(int*)((nint)self + 8) == 0 && 0 == *(int*)((nint)date + 8))
        {
            double leftValue = *(double*)self;
            double left = ((!(leftValue >= 0.0)) ? (ceil(leftValue) - (leftValue - ceil(leftValue))) : leftValue);
            double rightValue = *(double*)date;
            double right = ((!(rightValue >= 0.0)) ? (ceil(rightValue) - (rightValue - ceil(rightValue))) : rightValue);
            int result;
            if (left > right)
            {
                result = 1;
                return (byte)result != 0;
            }
        }

        return false;
    }

    /// <summary>
    /// True when IsOleDateGreater is true. Otherwise both dates must have the same status and
    /// either both be valid with identical raw doubles, or both have status 2. The raw comparison
    /// skips the negative-date mapping.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsOleDateEqual(ATL.COleDateTime* self, ATL.COleDateTime* date)
    {
        if (!IsOleDateGreater(self, date))
        {
            int status = *(int*)((nint)self + 8);
            if (status != *(int*)((nint)date + 8) || !((status != 0) ? (2 == status) : (*(double*)self == *(double*)date)))
            {
                return false;
            }
        }

        return true;
    }

    internal unsafe static int GetListItem(CListCtrl* self, tagLVITEMA* pItem)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 32), 0x1006u, 0u, (int)pItem);
    }

    /// <summary>
    /// Mask 1 (LVIF_TEXT) inserts text only; the remaining item fields are passed as zero.
    /// </summary>
    internal unsafe static int InsertListItemText(CListCtrl* self, int nItem, sbyte* lpszItem)
    {
        return InsertListItem(self, 1u, nItem, lpszItem, 0u, 0u, 0, 0);
    }

    internal unsafe static int DeleteListItem(CListCtrl* self, int nItem)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 32), 4104u, (uint)nItem, 0);
    }

    /// <summary>
    /// Sends message 4108 with nFlags cut to its low 16 bits as lParam.
    /// </summary>
    internal unsafe static int SetListItemState(CListCtrl* self, int nItem, int nFlags)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 32), 4108u, (uint)nItem, (ushort)nFlags);
    }

    internal unsafe static int SetTreeItemState(CTreeCtrl* self, _TREEITEM* hItem, uint nCode)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 32), 4354u, nCode, (int)hItem);
    }

    /// <summary>
    /// A null image list sends a null handle; otherwise the handle is read from +4 of the
    /// CImageList. The returned wrapper is for the list that was previously set.
    /// </summary>
    internal unsafe static CImageList* SetTreeImageList(CTreeCtrl* self, CImageList* pImageList, int nImageList)
    {
        _IMAGELIST* iL;
        if (pImageList == null)
        {
            iL = null;
        }
        else
        {
            iL = (_IMAGELIST*)*(int*)((nint)pImageList + 4);
        }

        return ImageListFromHandle(SendMessageA((HWND__*)*(int*)((nint)self + 32), 4361u, (uint)nImageList, (int)iL));
    }

    internal unsafe static _TREEITEM* GetRootItem(CTreeCtrl* self)
    {
        return (_TREEITEM*)SendMessageA((HWND__*)*(int*)((nint)self + 32), 4362u, 0u, 0);
    }

    /// <summary>
    /// Sends TVM_SELECTITEM (4363) with code 9 (TVGN_CARET), which makes hItem the selected item,
    /// and returns the message result.
    /// </summary>
    internal unsafe static int GetTreeItemRect(CTreeCtrl* self, _TREEITEM* hItem)
    {
        return SendMessageA((HWND__*)*(int*)((nint)self + 32), 4363u, 9u, (int)hItem);
    }

    /// <summary>
    /// Mask 34 (TVIF_IMAGE | TVIF_SELECTEDIMAGE) updates only the two image indexes; the text
    /// pointer is null and ignored.
    /// </summary>
    internal unsafe static int InsertTreeItemImages(CTreeCtrl* self, _TREEITEM* hItem, int nImage, int nSelectedImage)
    {
        return SetTreeItem(self, hItem, 34u, null, nImage, nSelectedImage, 0u, 0u, 0);
    }
}
