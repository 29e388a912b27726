// Native host stand-in, functions called by ATL2: the Win32, OLE, C runtime and MFC/ATL
// functions and the framework library's own short-named functions that this part's Module1
// calls. CString, menus, memory, C runtime and exceptions do the real work in
// stubs/NativeHost/Host; DAO, recordset and stored-procedure calls are plain (0 / false).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ATL2;
using NativeHost;

internal partial class Module1
{
	internal static bool menuItemFound;
	internal static unsafe CCSharpGOR* objectRegistry;

	// C runtime and operator new/delete (one-argument forms; the two-argument placement delete
	// is the part's own).
	internal static unsafe void* malloc(uint size) => LowMemory.Alloc(size);
	internal static unsafe void* @new(uint size) => LowMemory.Alloc(size);
	internal static unsafe void delete(void* p) => LowMemory.Free(p);
	internal static unsafe void delete(uint p) => LowMemory.Free((void*)(int)p);
	internal static unsafe void delete(int p) => LowMemory.Free((void*)p);
	internal static unsafe void memmove(void* dest, void* src, uint count) => Crt.memmove(dest, src, count);
	internal static unsafe int memmove_s(void* dest, uint destSize, void* src, uint count) => Crt.memmove_s(dest, destSize, src, count);
	internal static unsafe sbyte* strstr(sbyte* s, sbyte* sub) => Crt.strstr(s, sub);
	internal static unsafe int lstrlenA(sbyte* s) => s == null ? 0 : Crt.strlen(s);
	internal static int tolower(int c) => Crt.tolower(c);
	internal static int toupper(int c) => Crt.toupper(c);
	internal static int isalnum(int c) => Crt.isalnum(c);
	internal static int rand() => Crt.rand();

	// MFC
	internal static void AfxThrowMemoryException() => Afx.ThrowMemoryException();
	internal static void AfxThrowOleException(int sc) => Afx.ThrowOleException(sc);
	internal static void AfxThrowInvalidArgException() => Afx.ThrowInvalidArgException();
	internal static unsafe AFX_MODULE_STATE* AfxGetModuleState() => (AFX_MODULE_STATE*)Afx.ModuleState;
	internal static unsafe CRuntimeClass* bgq() => (CRuntimeClass*)Afx.FixedBlock;
	/// <summary>
	/// Frees nothing, unlike MFC's CPlex::FreeDataChain, which releases every block of the chain it
	/// is given.
	/// </summary>
	internal static void FreeDataChain(int pBlocks) { }
	/// <summary>
	/// All four arguments are ignored and the answer comes from Windows.MessageBoxAnswer, whereas
	/// CWnd::MessageBox shows the text under the caption and returns the button the user picks.
	/// </summary>
	internal static unsafe int MessageBox(CWnd* c, sbyte* lpszText, sbyte* lpszCaption, uint nType) => Windows.MessageBoxAnswer;

	// Win32 menus, OLE
	internal static int GetMenuItemCount(int hMenu) => Menus.GetMenuItemCount(hMenu);
	internal static uint GetMenuItemID(int hMenu, int nPos) => Menus.GetMenuItemID(hMenu, nPos);
	internal static int GetSubMenu(int hMenu, int nPos) => Menus.GetSubMenu(hMenu, nPos);
	internal static int EnableMenuItem(int hMenu, uint uIDEnableItem, uint uEnable) => Menus.EnableMenuItem(hMenu, uIDEnableItem, uEnable);
	internal static unsafe CMenu* MenuFromHandle(int hMenu) => (CMenu*)Menus.FromHandle(hMenu);
	/// <summary>
	/// Releases nothing, unlike the OLE function, which frees the BSTR.
	/// </summary>
	internal static void SysFreeString(int bstr) { }

	/// <summary>
	/// Only zeroes the 16 bytes, which leaves the type VT_EMPTY; the OLE function first also frees
	/// a contained BSTR or releases a contained interface.
	/// </summary>
	internal static unsafe int VariantClear(tagVARIANT* pvarg)
	{
		for (int i = 0; i < 16; i++)
			((byte*)pvarg)[i] = 0;
		return 0;
	}

	/// <summary>
	/// A plain 16-byte copy, whereas COleVariant's assignment copies the value deeply, duplicating
	/// a BSTR and adding a reference to an interface, so here both variants share one.
	/// </summary>
	internal static unsafe COleVariant* AssignVariant(COleVariant* c, COleVariant* src)
	{
		Crt.memmove(c, src, 16);
		return c;
	}

	// CString (one slot layout for ATL.CStringT, StringBase, StringBuffer and CStringEx)
	internal static unsafe void ConstructString(ATL.CStringT* c) => CString.Init(c);
	internal static unsafe void ConstructString(ATL.CStringT* c, ATL.CStringT* src) => CString.Construct(c, CString.GetBytes(src));
	internal static unsafe void ConstructString(ATL.CStringT* c, sbyte ch, int nRepeat) => CString.Construct(c, Repeat(ch, nRepeat));
	internal static unsafe void ConstructString(ATL.CStringT* c, sbyte* lpch, int nLength) => CString.Construct(c, CString.Bytes(lpch, nLength));
	internal static unsafe void ConstructString(StringBase* c, byte* psz) => CString.Construct(c, psz == null ? new byte[0] : CString.Bytes((sbyte*)psz, Crt.strlen((sbyte*)psz)));
	internal static unsafe void ConstructString(StringBase* c, sbyte* psz) => CString.Construct(c, psz == null ? new byte[0] : CString.Bytes(psz, Crt.strlen(psz)));
	internal static unsafe void ConstructString(StringBase* c, char* lpsz) => CString.Construct(c, CString.ToBytes(lpsz == null ? "" : Wide(lpsz)));
	internal static unsafe void ConstructString(StringBase* c, StringBase* src) => CString.Construct(c, CString.GetBytes(src));
	internal static unsafe void DestroyString(ATL.CStringT* c) => CString.Release(c);
	internal static unsafe void DestroyString(StringBase* c) => CString.Release(c);
	internal static unsafe ATL.CStringT* SetString(ATL.CStringT* c, sbyte* psz)
	{
		CString.Set(c, psz);
		return c;
	}
	internal static unsafe int CompareString(ATL.CStringT* c, sbyte* psz) => CString.Compare(c, psz);
	internal static unsafe sbyte* GetBuffer(StringBuffer* c, int nMinBufferLength) => CString.GetBuffer(c, nMinBufferLength);
	internal static unsafe int GetLength(StringBuffer* c) => CString.GetLength(c);
	internal static unsafe void ReleaseBuffer(StringBuffer* c, int nNewLength) => CString.ReleaseBuffer(c, nNewLength);
	internal static unsafe sbyte GetAt(StringBuffer* c, int iChar) => CString.GetAt(c, iChar);
	internal static unsafe int Find(StringBase* c, sbyte ch, int iStart) => CString.Find(c, ch, iStart);
	internal static unsafe int Find(StringBase* c, sbyte* pszSub, int iStart) => CString.Find(c, pszSub, iStart);
	internal static unsafe int Replace(StringBase* c, sbyte chOld, sbyte chNew) => CString.Replace(c, chOld, chNew);
	internal static unsafe int Replace(StringBase* c, sbyte* pszOld, sbyte* pszNew) => CString.Replace(c, pszOld, pszNew);
	internal static unsafe int Insert(CStringEx* c, int iIndex, sbyte* psz) => CString.Insert(c, iIndex, psz);

	// CCSharpGOR: the object registry keeps a GCHandle (as int) to its dictionary.
	internal static unsafe CCSharpGOR* ConstructRegistry(CCSharpGOR* c)
	{
		*(int*)c = (int)(IntPtr)GCHandle.Alloc(new Dictionary<int, object>());
		return c;
	}

	/// <summary>The object stored under a token; null for a token that names none (0 or released).</summary>
	internal static unsafe object LookupObject(CCSharpGOR* c, int inTokenID)
	{
		((Dictionary<int, object>)((GCHandle)new IntPtr(*(int*)c)).Target).TryGetValue(inTokenID, out object value);
		return value;
	}

	// STL vector of parameter pointers: begin at +12.
	internal static unsafe CStoredProc.CParameter** GetElementAt(std.ParameterVector* c, uint index) => (CStoredProc.CParameter**)(*(int*)((nint)c + 12) + (int)index * 4);

	// Stored procedures, recordset fields and the zip test are the native library's; plain here.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ExecuteProcedure(CStoredProc* c, ATL.CStringT* ioError, CZallenixRecordset* pResult) => false;
	internal static unsafe int aoj(CZallenixRecordset* c, int index) => 0;
	internal static unsafe int aoj(CZallenixRecordset* c, sbyte* pFieldName) => 0;
	internal static unsafe int aon(CZallenixRecordset* c, int nFieldIndex) => 0;
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bhr(sbyte* inZipFile) => false;

	// DAO pass-throughs (CDaoDatabase), unreached while the connection slot is 0.
	internal static short GetQueryTimeout(uint connection) => 0;
	internal static void SetQueryTimeout(uint connection, short nSeconds) { }
	internal static unsafe void bdk(uint connection, sbyte* lpszName) { }
	internal static unsafe void bdl(uint connection, sbyte* lpszName) { }
	internal static unsafe void CreateRelation(uint connection, sbyte* lpszName, sbyte* lpszTable, sbyte* lpszForeignTable, int lAttributes, sbyte* lpszField, sbyte* lpszForeignField) { }
	internal static unsafe void CreateRelation(uint connection, CDaoRelationInfo* relinfo) { }
	internal static unsafe void bdn(uint connection, sbyte* lpszName) { }
	internal static short GetTableDefCount(uint connection) => 0;
	internal static unsafe void GetTableDefInfo(uint connection, int nIndex, CDaoTableDefInfo* info, uint dwInfoOptions) { }
	internal static unsafe void GetTableDefInfo(uint connection, sbyte* lpszName, CDaoTableDefInfo* info, uint dwInfoOptions) { }
	internal static short GetRelationCount(uint connection) => 0;
	internal static unsafe void GetRelationInfo(uint connection, int nIndex, CDaoRelationInfo* info, uint dwInfoOptions) { }
	internal static unsafe void GetRelationInfo(uint connection, sbyte* lpszName, CDaoRelationInfo* info, uint dwInfoOptions) { }
	internal static short GetQueryDefCount(uint connection) => 0;
	internal static unsafe void GetQueryDefInfo(uint connection, int nIndex, CDaoQueryDefInfo* info, uint dwInfoOptions) { }
	internal static unsafe void GetQueryDefInfo(uint connection, sbyte* lpszName, CDaoQueryDefInfo* info, uint dwInfoOptions) { }

	private static byte[] Repeat(sbyte ch, int count)
	{
		var bytes = new byte[Math.Max(count, 0)];
		for (int i = 0; i < bytes.Length; i++)
			bytes[i] = (byte)ch;
		return bytes;
	}

	/// <summary>
	/// Each character above 255 becomes '?', unlike the MFC conversion, which goes through the ANSI
	/// code page.
	/// </summary>
	private static unsafe string Wide(char* p)
	{
		var text = new string(p);
		var chars = text.ToCharArray();
		for (int i = 0; i < chars.Length; i++)
			if (chars[i] > 255)
				chars[i] = '?';
		return new string(chars);
	}
}
