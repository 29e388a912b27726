/*
 * These static helpers connect native object layouts, read at raw int offsets from a base pointer,
 * to managed objects held through GCHandle values stored as 32-bit ints in native slots. Database
 * calls branch on the kind field at offset 8 of CZallenixDatabase. Kind 0 sends the DAO-style
 * calls to a connection pointer at offset 16. Kind 1 allows the Oracle open. Both opens reach a
 * managed ZallenixDatabase through the wrapper pointer at offset 20. Version info objects keep
 * only an int token into a lazily created Dictionary<int, object> registry, so a token must be
 * added before it is looked up and removed when the object is destroyed. Other helpers copy
 * parameter pointer arrays in 4-byte steps, turn text into numbers or 0/1 flags, and forward
 * CStringEx construction to CStringT.
 */
using System;
using System.Collections.Generic;

internal partial class Module1
{
	internal static unsafe void delete(void* c, void* p)
	{
	}

	/// <summary>
	/// Sends one specific HRESULT to AfxThrowMemoryException. Every other value, including the one
	/// AllocateSafeBuffer passes, goes to AfxThrowOleException.
	/// </summary>
	internal static void ThrowOnHResult(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	internal static unsafe void FreeMemory(void* p)
	{
		// Calls the single-argument delete overload, not the two-pointer overload declared above.
		delete(p);
	}

	internal static unsafe CWinApp* AfxGetApp()
	{
		// The application pointer is the int stored 4 bytes into the module state.
		return (CWinApp*)(*(int*)((nint)AfxGetModuleState() + 4));
	}

	internal static unsafe CADODatabaseWrapper* GetDatabaseWrapper(CZallenixDatabase* c)
	{
		// Offset 20 holds the wrapper pointer. Both OpenSybase and OpenOracle read this same slot
		// on the CZallenixDatabase.
		return (CADODatabaseWrapper*)(*(int*)((nint)c + 20));
	}

	internal static unsafe ATL.CStringT* GetVariantString(CZallenixVariant* c)
	{
		// No dereference happens here. The string is embedded in the variant at offset 4, so its
		// address is returned, unlike the pointer-loading getters around it.
		return (ATL.CStringT*)((nint)c + 4);
	}

	internal static unsafe CADORecordsetWrapper* GetRecordsetWrapper(CZallenixRecordset* c)
	{
		// Offset 16 of the recordset holds the wrapper pointer as an int.
		return (CADORecordsetWrapper*)(*(int*)((nint)c + 16));
	}

	internal static unsafe void DestroyMenuSecurityKey(CAlpineWinApp.MenuSecurityKey* c)
	{
		// The key is cast to CStringT because its string occupies the start of the object.
		DestroyString((ATL.CStringT*)c);
	}

	internal static unsafe void DestroyMenuSecurityLevel(CAlpineWinApp.MenuSecurityLevel* c)
	{
	}

	internal static unsafe void OpenSybase(CADODatabaseWrapper* c, string inUser, string inPassword, string inServerName, string inDbName, string inCertFile, string inIPAddress)
	{
		unsafe
		{
			var connectInfo = new Zallenix.Db.SybaseConnectionInfo();
			connectInfo.UserId = inUser;
			connectInfo.Password = inPassword;
			connectInfo.ServerName = inServerName;

			// Each optional field is set only when the argument is non-null. A null keeps whatever
			// default SybaseConnectionInfo gives that property.
			if (inDbName != null)
			{
				connectInfo.DatabaseFileName = inDbName;
			}
			if (inCertFile != null)
			{
				connectInfo.CertFileName = inCertFile;
			}
			if (inIPAddress != null)
			{
				connectInfo.ServerIP = inIPAddress;
			}

			// The wrapper's first int is a GCHandle converted to IntPtr. Its Target must be a
			// ZallenixDatabase, or the cast throws InvalidCastException.
			var handle = new IntPtr(*(int*)c);
			var dbHandle = (System.Runtime.InteropServices.GCHandle)handle;
			((Zallenix.Db.ZallenixDatabase)(dbHandle.Target)).Open(connectInfo);
		}
	}

	internal static unsafe void OpenOracle(CADODatabaseWrapper* c, string inUser, string inPassword, string inServerName)
	{
		unsafe
		{
			// Only user, password and server name are set for Oracle. There are no optional
			// fields.
			var connectInfo = new Zallenix.Db.OracleConnectionInfo();
			connectInfo.UserId = inUser;
			connectInfo.Password = inPassword;
			connectInfo.ServerName = inServerName;

			var handle = new IntPtr(*(int*)c);
			var dbHandle = (System.Runtime.InteropServices.GCHandle)handle;
			((Zallenix.Db.ZallenixDatabase)(dbHandle.Target)).Open(connectInfo);
		}
	}

	/// <summary>
	/// Allocates an 8-byte node header in front of the caller's block and pushes the node onto the
	/// manager's list. The list head is the manager's first int. The caller receives the address
	/// just past the header. For example, a request of 100 calls malloc(108) and returns node + 8.
	/// </summary>
	internal static unsafe void* AllocateSafeBuffer(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* c, uint nRequestedSize)
	{
		ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* pNewNode;
		uint nNewSize = default;
		// Writing the check as a subtraction keeps nRequestedSize + 8 from wrapping. For example,
		// a request of 4294967290 leaves a difference of 5, which is below 8, so the throw path
		// runs.
		if (uint.MaxValue - nRequestedSize >= 8u)
		{
			nNewSize = (nRequestedSize + 8);
		}
		else
		{
			ThrowOnHResult(-2147024809);
		}
		pNewNode = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(nNewSize);
		// On malloc failure the manager's list is left unchanged and null is returned.
		if (pNewNode == null)
		{
			return null;
		}
		{
			*(int*)pNewNode = *(int*)c;
			*(int*)c = (int)pNewNode;
		}
		// The new node's first int now holds the previous head, and the manager points at the new
		// node. The offset of 8 skips that header.
		return (void*)((nint)pNewNode + 8);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool StringEqualsText(ATL.CStringT* str1, sbyte* psz2)
	{
		// True only when CompareString reports 0, meaning the two strings match.
		return CompareString(str1, psz2) == 0;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(DatabaseHandle* c)
	{
		// The slot's int is turned back into the GCHandle, freed, and then zeroed so the slot no
		// longer names a released handle.
		var gch = new IntPtr(*(int*)c);
		var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
		dbHandle.Free();
		*(int*)c = 0;
	}

	internal static unsafe Zallenix.Db.ZallenixDatabase GetDatabase(DatabaseHandle* c)
	{
		var gch = new IntPtr(*(int*)c);
		var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
		// Returns Target cast to ZallenixDatabase. A handle whose target is null yields null.
		return (Zallenix.Db.ZallenixDatabase)(dbHandle.Target);
	}

	/// <summary>
	/// Returns 0 and writes the sum only when it fits in a uint. Otherwise it returns the error
	/// code and leaves *ptResult untouched. For example, tLeft = 10 and tRight = 4294967290 give
	/// 4294967285 &lt; 4294967290, so an error is returned.
	/// </summary>
	internal static unsafe int AddUnsignedChecked(uint* ptResult, uint tLeft, uint tRight)
	{
		if (uint.MaxValue - tLeft < tRight)
		{
			return -2147024809;
		}
		*(int*)ptResult = (int)(tLeft + tRight);
		return 0;
	}

	internal static unsafe void RemoveAll(ar* c)
	{
		// The list head is at offset 4. Each node's first int is taken as the link to the next
		// node until a null is reached.
		ar.CNode* pNode = (ar.CNode*)(*(int*)((nint)c + 4));

		if (pNode != null)
		{
			while (pNode != null)
			{
				pNode = (ar.CNode*)(*(int*)pNode);
			}
		}

		*(int*)((nint)c + 12) = 0;
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 8) = 0;
		*(int*)((nint)c + 4) = 0;
		// The chain pointer at offset 20 is passed to FreeDataChain before that slot is zeroed.
		// Reversing the two steps would lose the pointer.
		FreeDataChain(*(int*)((nint)c + 20));
		*(int*)((nint)c + 20) = 0;
	}

	internal static unsafe void RemoveAll(an* c)
	{
		// Same field layout and clearing order as the overload above: offsets 4, 8, 12 and 16 are
		// zeroed, and the chain at 20 is released.
		an.CNode* pNode = (an.CNode*)(*(int*)((nint)c + 4));

		if (pNode != null)
		{
			while (pNode != null)
			{
				pNode = (an.CNode*)(*(int*)pNode);
			}
		}

		*(int*)((nint)c + 12) = 0;
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 8) = 0;
		*(int*)((nint)c + 4) = 0;
		FreeDataChain(*(int*)((nint)c + 20));
		*(int*)((nint)c + 20) = 0;
	}

	internal static unsafe void DestroyAssoc(au.CAssoc* c)
	{
		// The string sits at the start of the entry, so the cast reaches it directly.
		DestroyString((ATL.CStringT*)c);
	}

	/// <summary>
	/// Throws through AfxThrowInvalidArgException if either pointer is null. It returns 1 for equal
	/// strings and 0 otherwise, not a three-way ordering.
	/// </summary>
	internal static unsafe int CompareElements(ATL.CStringT* pElement1, sbyte** pElement2)
	{
		if (pElement1 == null || pElement2 == null)
		{
			AfxThrowInvalidArgException();
		}
		// pElement2 points at a slot that holds the text pointer, so one extra dereference is
		// needed.
		sbyte* rhs = (sbyte*)(*(int*)pElement2);
		return CompareString(pElement1, rhs) == 0 ? 1 : 0;
	}

	internal static unsafe CADORecordsetWrapper* CloneRecordsetWrapper(CADORecordsetWrapper* c)
	{
		CADORecordsetWrapper* pcopy = null;
		// The wrapper is 8 bytes: a GCHandle int at offset 0 and a value copied from the source at
		// offset 4.
		var rsc = (CADORecordsetWrapper*)@new(8u);
		var constructed = false;
		try
		{
			if (rsc != null)
			{
				*(int*)rsc = (int)((IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToPointer();
				pcopy = rsc;
				constructed = true;
			}
			else
			{
				pcopy = null;
				constructed = true;
			}
		}
		finally
		{
			// If anything above threw before constructed was set, the raw 8-byte block is deleted
			// so it does not leak.
			if (!constructed)
			{
				delete(rsc);
			}
		}
		*(int*)((nint)pcopy + 4) = *(int*)((nint)c + 4);
		{
			var sourcePtr = new IntPtr(*(int*)c);
			var sourceHandle = (System.Runtime.InteropServices.GCHandle)sourcePtr;
			// The managed recordset is cloned through its own Clone method and stored as the new
			// handle's Target.
			Zallenix.Db.ZallenixRecordset copy = ((Zallenix.Db.ZallenixRecordset)(sourceHandle.Target)).Clone();

			var gch = new IntPtr(*(int*)pcopy);
			var rsHandle = (System.Runtime.InteropServices.GCHandle)gch;
			rsHandle.Target = copy;
		}
		return pcopy;
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(RecordsetHandle* c)
	{
		// This follows the same free-then-zero order as the DatabaseHandle overload.
		var gch = new IntPtr(*(int*)c);
		var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
		dbHandle.Free();
		*(int*)c = 0;
	}

	internal static unsafe Zallenix.Db.ZallenixRecordset GetRecordset(RecordsetHandle* c)
	{
		var gch = new IntPtr(*(int*)c);
		var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
		// Resolves the stored handle and casts its Target to ZallenixRecordset.
		return (Zallenix.Db.ZallenixRecordset)(dbHandle.Target);
	}

	internal static unsafe void akc(std.dn* c)
	{
		uint p = (uint)(*(int*)c);
		// Deletes the pointer held in c's first int only when that int is nonzero.
		if (p != 0)
		{
			delete(p);
		}
	}

	/// <summary>
	/// Builds a version object, parsing the text only when it is non-null, and stores just its
	/// registry token in the native slot. A null version leaves a default BravilioVersion.
	/// </summary>
	internal static unsafe CZallenixDatabaseVersionInfo* ConstructVersionInfo(CZallenixDatabaseVersionInfo* c, sbyte* inVersion)
	{
		Zallenix.Core.BravilioVersion bravilioVersion = new Zallenix.Core.BravilioVersion();
		if (inVersion != null)
		{
			// new string(sbyte*) reads bytes up to the zero terminator before parsing.
			System.String s = new string(inVersion);
			bravilioVersion.ParseVersion(s);
		}

		*(int*)c = AddObject(GetRegistry(), bravilioVersion);
		// Only the registry token is kept in c's first int. The BravilioVersion stays alive
		// through the dictionary entry.
		return c;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CZallenixDatabaseVersionInfo* ConstructVersionInfo(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		// The copy constructor builds a separate object and registers it under its own token.
		// Destroying either info object therefore leaves the other's version intact.
		Zallenix.Core.BravilioVersion bravilioVersion = new Zallenix.Core.BravilioVersion();
		Zallenix.Core.BravilioVersion s = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		bravilioVersion.Copy(s);

		*(int*)c = AddObject(GetRegistry(), bravilioVersion);
		return c;
	}

	/// <summary>
	/// Releases this version's registry entry; without it the BravilioVersion stays referenced by the
	/// dictionary.
	/// </summary>
	internal static unsafe void DestroyVersionInfo(CZallenixDatabaseVersionInfo* c)
	{
		RemoveObject(GetRegistry(), *(int*)c);
	}

	internal static unsafe CZallenixDatabaseVersionInfo* AssignVersionInfo(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		// Despite the names, rhs is the destination, c's own object, and lhs is the source. The
		// copy happens in place, so c's token does not change.
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		rhs.Copy(lhs);
		return c;
	}

	internal static unsafe CZallenixDatabaseVersionInfo* AssignVersionInfo(CZallenixDatabaseVersionInfo* c, sbyte* inVersion)
	{
		// Parses into the object already registered for c. Unlike the constructor, there is no
		// null check on inVersion.
		Zallenix.Core.BravilioVersion bravilioVersion = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		System.String s = new string(inVersion);
		bravilioVersion.ParseVersion(s);
		return c;
	}

	/// <summary>
	/// The comparison helpers below return 1 or 0 from the BravilioVersion operators on the two
	/// looked-up objects.
	/// </summary>
	internal static unsafe int IsVersionEqual(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs == rhs ? 1 : 0;
	}

	internal static unsafe int IsVersionNotEqual(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs != rhs ? 1 : 0;
	}

	/// <summary>
	/// Both tokens must still be registered. LookupObject is called for each before the comparison.
	/// </summary>
	internal static unsafe int IsVersionLess(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs < rhs ? 1 : 0;
	}

	internal static unsafe int IsVersionGreater(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs > rhs ? 1 : 0;
	}

	internal static unsafe int IsVersionGreaterOrEqual(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs >= rhs ? 1 : 0;
	}

	internal static unsafe int IsVersionLessOrEqual(CZallenixDatabaseVersionInfo* c, CZallenixDatabaseVersionInfo* DbVersionInfo)
	{
		Zallenix.Core.BravilioVersion lhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)c));
		Zallenix.Core.BravilioVersion rhs = ((Zallenix.Core.BravilioVersion)LookupObject(GetRegistry(), *(int*)DbVersionInfo));
		return lhs <= rhs ? 1 : 0;
	}

	internal static unsafe void DestroyDatabaseInfo(CZallenixDatabaseInfo* c)
	{
		// The database info is treated as a version info, so its first int must be a version
		// token.
		DestroyVersionInfo((CZallenixDatabaseVersionInfo*)c);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsDaoDatabase(CZallenixDatabase* c)
	{
		// A zero kind here is the same value that selects case 0 in every switch-based forwarder
		// below.
		return *(int*)((nint)c + 8) == 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsSybaseConnection(CZallenixDatabase* c)
	{
		// OpenSybase stores the code 2 at offset 12, and OpenOracle stores 1. Any other value
		// matches neither test.
		return *(int*)((nint)c + 12) == 2;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsOracleConnection(CZallenixDatabase* c)
	{
		return *(int*)((nint)c + 12) == 1;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool OpenSybase(CZallenixDatabase* c, sbyte* inUser, sbyte* inPassword, sbyte* inServerName, sbyte* inDatabaseFile, sbyte* inCertFile, sbyte* inIPAddress)
	{
		try
		{
			// Optional native strings become null managed strings. The connection-info builder
			// then skips those fields.
			string inDbName;

			if (inDatabaseFile != null)
			{
				inDbName = new string(inDatabaseFile);
			}
			else
			{
				inDbName = null;
			}

			string inCert;
			if (inCertFile != null)
			{
				inCert = new string(inCertFile);
				// The certificate path is saved at offset 40 before the open is attempted, so it
				// remains even if the open throws.
				SetString((ATL.CStringT*)((nint)c + 40), inCertFile);
			}
			else
			{
				inCert = null;
			}

			string inIPAddr;
			if (inIPAddress == null)
			{
				inIPAddr = null;
			}
			else
			{
				inIPAddr = new string(inIPAddress);
			}
			// The connection type and the user, password and server strings at 28, 32 and 36 are
			// written only after this call returns without throwing.
			OpenSybase((CADODatabaseWrapper*)(*(int*)((nint)c + 20)), new string(inUser), new string(inPassword), new string(inServerName), inDbName, inCert, inIPAddr);

			*(int*)((nint)c + 12) = 2;

			SetString((ATL.CStringT*)((nint)c + 28), inUser);
			SetString((ATL.CStringT*)((nint)c + 32), inPassword);
			SetString((ATL.CStringT*)((nint)c + 36), inServerName);

			return true;
		}
		catch (Exception ex)
		{
			// The error path reaches the managed database the same way GetDatabase does: it takes
			// the wrapper at offset 20 and reads its first int as a GCHandle.
			var gch = new IntPtr(*(int*)(*(int*)((nint)c + 20)));
			var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
			((Zallenix.Db.ZallenixDatabase)(dbHandle.Target)).LogError("", ex.ToString());
		}
		return false;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool OpenOracle(CZallenixDatabase* c, sbyte* dbname, sbyte* username, sbyte* pwd)
	{
		bool retVal = false;
		// Only kind 1 tries to open. Kind 0 and every other value return false without touching
		// the connection.
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					break;
				}

			case 1:
				{
					try
					{
						// The dbname argument is passed as the server name. The wrapper's
						// parameter order is user, password, server.
						OpenOracle((CADODatabaseWrapper*)(*(int*)((nint)c + 20)), new string(username), new string(pwd), new string(dbname));
						*(int*)((nint)c + 12) = 1;
						// Right after a successful open, the session date format is set to
						// month/day/four-digit-year text. Any failure here is logged, and the
						// method returns false.
						GetDatabase((DatabaseHandle*)(*(int*)((nint)c + 20))).Execute("ALTER SESSION SET NLS_DATE_FORMAT = 'MM/DD/YYYY'");
						retVal = true;
					}
					catch (Exception ex)
					{
						var gch = new IntPtr(*(int*)(*(int*)((nint)c + 20)));
						var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
						((Zallenix.Db.ZallenixDatabase)(dbHandle.Target)).LogError("", ex.ToString());
						retVal = false;
					}
					break;
				}
		}
		return retVal;
	}

	internal static unsafe short GetQueryTimeout(CZallenixDatabase* c)
	{
		var result = 0;

		// Every forwarder of this shape acts only for kind 0 with a nonzero connection at offset
		// 16. Otherwise the count getters return 0 and the other forwarders do nothing.
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						result = GetQueryTimeout(connection);
					}
					break;
				}
		}
		// The forwarded value is truncated to short. Zero also stands for "not kind 0" and for "no
		// connection".
		return (short)result;
	}

	internal static unsafe void SetQueryTimeout(CZallenixDatabase* c, short nSeconds)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// Under any other kind, or with a zero connection, the timeout is silently
						// not set.
						SetQueryTimeout(connection, nSeconds);
					}
					break;
				}
		}
	}

	internal static unsafe void alt(CZallenixDatabase* c, sbyte* lpszName)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// Forwards lpszName to bdk under the same kind-0, nonzero-connection rule.
						bdk(connection, lpszName);
					}
					break;
				}
		}
	}

	internal static unsafe void alu(CZallenixDatabase* c, sbyte* lpszName)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// Forwards lpszName to bdl under the same kind-0, nonzero-connection rule.
						bdl(connection, lpszName);
					}
					break;
				}
		}
	}

	internal static unsafe void CreateRelation(CZallenixDatabase* c, sbyte* lpszName, sbyte* lpszTable, sbyte* lpszForeignTable, int lAttributes, sbyte* lpszField, sbyte* lpszForeignField)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// Passes all six relation arguments unchanged to the connection-level
						// overload.
						CreateRelation(connection, lpszName, lpszTable, lpszForeignTable, lAttributes, lpszField, lpszForeignField);
					}
					break;
				}
		}
	}

	internal static unsafe void CreateRelation(CZallenixDatabase* c, CDaoRelationInfo* relinfo)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// This overload takes a filled CDaoRelationInfo instead of separate
						// fields.
						CreateRelation(connection, relinfo);
					}
					break;
				}
		}
	}

	internal static unsafe void alw(CZallenixDatabase* c, sbyte* lpszName)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// Forwards lpszName to bdn under the same kind-0, nonzero-connection rule.
						bdn(connection, lpszName);
					}
					break;
				}
		}
	}

	internal static unsafe short GetTableDefCount(CZallenixDatabase* c)
	{
		var result = 0;

		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						result = GetTableDefCount(connection);
					}
					break;
				}
		}
		// A result of 0 does not tell an empty database apart from a connection that was not
		// queried.
		return (short)result;
	}

	internal static unsafe void GetTableDefInfo(CZallenixDatabase* c, int nIndex, CDaoTableDefInfo* tabledefinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// When the kind is not 0, tabledefinfo is left exactly as the caller
						// passed it.
						GetTableDefInfo(connection, nIndex, tabledefinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	internal static unsafe void GetTableDefInfo(CZallenixDatabase* c, sbyte* lpszName, CDaoTableDefInfo* tabledefinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						GetTableDefInfo(connection, lpszName, tabledefinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	internal static unsafe short GetRelationCount(CZallenixDatabase* c)
	{
		var result = 0;

		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// The relation count follows the same rule and short truncation as
						// GetTableDefCount.
						result = GetRelationCount(connection);
					}
					break;
				}
		}
		return (short)result;
	}

	internal static unsafe void GetRelationInfo(CZallenixDatabase* c, int nIndex, CDaoRelationInfo* relinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						GetRelationInfo(connection, nIndex, relinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	internal static unsafe void GetRelationInfo(CZallenixDatabase* c, sbyte* lpszName, CDaoRelationInfo* relinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// This is the lookup by name. The index overload above follows the same
						// rule.
						GetRelationInfo(connection, lpszName, relinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	internal static unsafe short GetQueryDefCount(CZallenixDatabase* c)
	{
		var result = 0;

		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// The query-definition count also returns 0 when the kind check or the
						// connection check fails.
						result = GetQueryDefCount(connection);
					}
					break;
				}
		}
		return (short)result;
	}

	internal static unsafe void GetQueryDefInfo(CZallenixDatabase* c, int nIndex, CDaoQueryDefInfo* querydefinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						GetQueryDefInfo(connection, nIndex, querydefinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	internal static unsafe void GetQueryDefInfo(CZallenixDatabase* c, sbyte* lpszName, CDaoQueryDefInfo* querydefinfo, uint dwInfoOptions)
	{
		switch (*(int*)((nint)c + 8))
		{
			case 0:
				{
					var connection = (uint)(*(int*)((nint)c + 16));
					if (connection != 0)
					{
						// When the kind is not 0 or there is no connection, querydefinfo is not
						// written.
						GetQueryDefInfo(connection, lpszName, querydefinfo, dwInfoOptions);
					}
					break;
				}
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool amo(CZallenixDatabase* c)
	{
		// Returns false for every input, and c is never read.
		return false;
	}

	internal static unsafe void amu(std.dy* c)
	{
		// Deletes the pointer held in c's first int. Unlike akc, it does not test for zero first.
		delete(*(int*)c);
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive 4-byte slots starting at _Ptr and returns the address
	/// just past them. For example, _Count = 3 at 0x1000 fills 0x1000, 0x1004 and 0x1008 and
	/// returns 0x100C. When _Count is 0 it returns _Ptr.
	/// </summary>
	internal static unsafe CStoredProc.CParameter** FillPointers(std.ParameterVector* c, CStoredProc.CParameter** _Ptr, uint _Count, CStoredProc.CParameter** _Val)
	{
		CStoredProc.CParameter** pnext;
		uint _Ncount = _Count;
		CStoredProc.CParameter** _UFirst = _Ptr;
		if (0 < _Count)
		{
			do
			{
				*(int*)_UFirst = *(int*)_Val;
				_Ncount = _Ncount - (1);
				_UFirst = (CStoredProc.CParameter**)((int)_UFirst + 4);
			} while (_Ncount > 0);
		}
		pnext = (CStoredProc.CParameter**)((int)(_Count * 4u) + (int)_Ptr);
		return pnext;
	}

	internal static unsafe void Deallocate(std.ParameterAllocator* c, CStoredProc.CParameter** _Ptr, uint __unnamed001)
	{
		// The element count is ignored; the whole block is released with one delete.
		delete((void*)_Ptr);
	}

	internal static unsafe CStoredProc.CParameter** CopyPointers(std.ParameterVector* c, CStoredProc.CParameter** _First, CStoredProc.CParameter** _Last, CStoredProc.CParameter** _Ptr)
	{
		// The element count is the byte distance divided by 4. For example, First = 0x2000 and
		// Last = 0x2010 give N = 4, so 16 bytes are copied and the result is _Ptr + 16.
		var _N = (uint)(((int)_Last - (int)_First) >> 2);
		var copySz = (int)(_N * 4u);
		var pnext = (CStoredProc.CParameter**)((int)copySz + (int)_Ptr);
		if (_N > 0)
		{
			// memmove_s allows the source and destination ranges to overlap.
			memmove_s((void*)_Ptr, (uint)copySz, _First, (uint)copySz);
		}
		return pnext;
	}

	internal static unsafe CStoredProc.CParameter** CopyPointersBackward(CStoredProc.CParameter** _First, CStoredProc.CParameter** _Last, CStoredProc.CParameter** _Dest)
	{
		var _N = (int)(((int)_Last - (int)_First) >> 2);

		var copySz = _N * 4;
		// The copied range ends at _Dest, and the returned pointer is its start. For example,
		// _Dest = 0x4010 with 2 elements copies 8 bytes to 0x4008 and returns 0x4008.
		CStoredProc.CParameter** pnext = (CStoredProc.CParameter**)((int)_Dest - copySz);

		if (_N > 0)
		{
			memmove_s((void*)pnext, (uint)copySz, _First, (uint)copySz);
		}
		return pnext;
	}

	internal static unsafe CZallenixProcess* ani(CZallenixProcess* c, CZallenixProcess* p)
	{
		// Returns c unchanged, and p is not read.
		return c;
	}

	internal static unsafe void StartProgram(sbyte* inPath, sbyte* inArguments)
	{
		// A null argument pointer uses the single-argument Process.Start. The returned Process
		// object is not kept.
		if (inArguments != null)
		{
			System.Diagnostics.Process.Start(new string(inPath), new string(inArguments));
		}
		else
		{
			System.Diagnostics.Process.Start(new string(inPath));
		}
	}

	internal static unsafe void ClearVariant(COleVariant* c)
	{
		// The COleVariant is passed as a tagVARIANT, which sits at its start.
		VariantClear((tagVARIANT*)c);
	}

	internal static unsafe CRuntimeClass* ann()
	{
		return bgq();
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool GetBoolField(CZallenixRecordset* c, int Index)
	{
		// Any nonzero value from aoj counts as true.
		return aoj(c, Index) != 0;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool GetBoolField(CZallenixRecordset* c, sbyte* pFieldName)
	{
		return aoj(c, pFieldName) != 0;
	}

	internal static unsafe uint GetUnsignedField(CZallenixRecordset* c, int nFieldIndex)
	{
		// The result of aon is cast to uint.
		return (uint)(aon(c, nFieldIndex));
	}

	internal static unsafe void asy(string inVal, int* ioDest, System.Type inType)
	{
		// For bool, six spellings count as 0, compared case-insensitively: "0", "0.0", "0.00",
		// "N", "NO" and "FALSE". Anything else becomes 1, so "no" gives 0, while "yes", "" and
		// "0.000" give 1.
		if (inType == typeof(bool))
		{
			if (inVal.Equals("0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.00", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("N", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("NO", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("FALSE", System.StringComparison.OrdinalIgnoreCase))
			{
				*ioDest = 0;
			}
			else
			{
				*ioDest = 1;
			}
		}
		else
		{
			// The converter's boxed result is unboxed as int. The converter for inType must return
			// an exact Int32, or the unboxing throws InvalidCastException.
			System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(inType);
			*ioDest = (int)converter.ConvertFromString(inVal);
		}
	}

	internal static unsafe void asz(string inVal, int* ioDest, System.Type inType)
	{
		if (inType == typeof(bool))
		{
			// Uses the same six false spellings and the same fallback as asy.
			if (inVal.Equals("0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.00", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("N", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("NO", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("FALSE", System.StringComparison.OrdinalIgnoreCase))
			{
				*ioDest = 0;
			}
			else
			{
				*ioDest = 1;
			}
		}
		else
		{
			System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(inType);
			*ioDest = (int)converter.ConvertFromString(inVal);
		}
	}

	internal static unsafe void ConvertTextToDouble(string inVal, double* ioDest, System.Type inType)
	{
		if (inType == typeof(bool))
		{
			// For bool the destination becomes 0 or 1.0, following the same six false spellings.
			if (inVal.Equals("0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.0", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("0.00", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("N", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("NO", System.StringComparison.OrdinalIgnoreCase) || inVal.Equals("FALSE", System.StringComparison.OrdinalIgnoreCase))
			{
				*ioDest = 0;
			}
			else
			{
				*ioDest = 1;
			}
		}
		else
		{
			// The converter must box an exact double for this unboxing to succeed.
			System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(inType);
			*ioDest = (double)converter.ConvertFromString(inVal);
		}
	}

	/// <summary>
	/// Lazily creates the single object registry on first use and caches it in objectRegistry;
	/// later calls return the same instance. If construction throws, the raw allocation is deleted
	/// and objectRegistry stays null.
	/// </summary>
	internal static unsafe CCSharpGOR* GetRegistry()
	{
		if (objectRegistry == null)
		{
			// Four bytes are enough for the registry's single int slot, which holds the
			// dictionary's GCHandle.
			var instance = (CCSharpGOR*)@new(4u);
			var constructed = false;
			CCSharpGOR* tmp;
			try
			{
				if (instance != null)
				{
					tmp = ConstructRegistry(instance);
				}
				else
				{
					tmp = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(instance);
				}
			}
			// Assigned only after construction succeeds, so a failed attempt is retried on the
			// next call.
			objectRegistry = tmp;
		}
		return objectRegistry;
	}

	internal static unsafe int AddObject(CCSharpGOR* c, object inObject)
	{
		int tokenID;
		do
		{
			// Tokens are drawn from rand() until one is positive and unused. This is why 0 and
			// negative values never name an entry, and a drawn 0 is simply retried.
			tokenID = rand();
		} while (tokenID <= 0 || ((System.Collections.Generic.Dictionary<int, object>)((System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)c)).Target).ContainsKey(tokenID));
		((System.Collections.Generic.Dictionary<int, object>)((System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)c)).Target).Add(tokenID, inObject);
		return tokenID;
	}

	/// <summary>
	/// Remove followed by Add stores inObject under inTokenID whether or not that token was already
	/// present.
	/// </summary>
	internal static unsafe void zallenix(CCSharpGOR* c, int inTokenID, object inObject)
	{
		((System.Collections.Generic.Dictionary<int, object>)((System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)c)).Target).Remove(inTokenID);
		((System.Collections.Generic.Dictionary<int, object>)((System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)c)).Target).Add(inTokenID, inObject);
	}

	internal static unsafe void RemoveObject(CCSharpGOR* c, int inTokenID)
	{
		((System.Collections.Generic.Dictionary<int, object>)((System.Runtime.InteropServices.GCHandle)new IntPtr(*(int*)c)).Target).Remove(inTokenID);
	}

	[System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeHandle(ManagedHandle* c)
	{
		// This uses the same free-then-zero order as the database and recordset overloads.
		var gch = new IntPtr(*(int*)c);
		var dbHandle = (System.Runtime.InteropServices.GCHandle)gch;
		dbHandle.Free();
		*(int*)c = 0;
	}

	internal static unsafe CStoredProc.DirectionTypes GetDirection(CStoredProc.CParameter* c)
	{
		// The direction code is stored at offset 16 of the parameter.
		return (CStoredProc.DirectionTypes)(*(int*)((nint)c + 16));
	}

	internal static unsafe CStoredProc.ServerTypes GetServerType(CStoredProc.CParameter* c)
	{
		// The server type code is stored at offset 20 of the parameter.
		return (CStoredProc.ServerTypes)(*(int*)((nint)c + 20));
	}

	internal static unsafe CStoredProc.CParameter* GetParameter(CStoredProc.CParameterCollection* c, int index)
	{
		// The vector element is itself a pointer to the parameter, so it is read once more. A
		// negative index is cast to uint.
		return (CStoredProc.CParameter*)(*(int*)GetElementAt((std.ParameterVector*)c, (uint)index));
	}

	internal static unsafe uint GetParameterCount(CStoredProc.CParameterCollection* c)
	{
		// The count is (end pointer at offset 16 minus begin pointer at offset 12) divided by 4.
		// For example, 0x300C - 0x3000 gives 3.
		return (uint)((*(int*)((nint)c + 16) - *(int*)((nint)c + 12)) >> 2);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ExecuteProcedure(CStoredProc* c)
	{
		// Passing null for both the error string and the result recordset.
		return ExecuteProcedure(c, null, null);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ExecuteProcedure(CStoredProc* c, CZallenixRecordset* pResult)
	{
		// Passes no error string, only the result recordset.
		return ExecuteProcedure(c, null, pResult);
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ExecuteProcedure(CStoredProc* c, ATL.CStringT* ioError)
	{
		// Passes an error string but no result recordset.
		return ExecuteProcedure(c, ioError, null);
	}

	internal static unsafe CStringEx* AssignString(CStringEx* c)
	{
		// Each overload constructs a new CStringT in c's memory rather than replacing existing
		// contents, then returns c for chaining.
		ConstructString((ATL.CStringT*)c);
		return c;
	}

	internal static unsafe CStringEx* AssignString(CStringEx* c, ATL.CStringT* stringSrc)
	{
		ConstructString((ATL.CStringT*)c, stringSrc);
		return c;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe CStringEx* AssignString(CStringEx* c, CStringEx* stringSrc)
	{
		ConstructString((ATL.CStringT*)c, (ATL.CStringT*)stringSrc);
		return c;
	}

	internal static unsafe CStringEx* AssignString(CStringEx* c, sbyte ch, int nRepeat)
	{
		// Builds a string of ch repeated nRepeat times.
		ConstructString((ATL.CStringT*)c, ch, nRepeat);
		return c;
	}

	internal static unsafe CStringEx* AssignString(CStringEx* c, sbyte* lpch, int nLength)
	{
		// Copies the first nLength characters from lpch.
		ConstructString((ATL.CStringT*)c, lpch, nLength);
		return c;
	}
}
