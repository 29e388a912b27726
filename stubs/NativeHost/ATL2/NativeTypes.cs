// Native host stand-in, types called by ATL2: the native MFC, ATL, STL, OLE and product
// classes this part reaches only through pointers. Empty structs; their layouts are the byte
// offsets the code reads (stubs/NativeHost/Host keeps the objects' memory).
internal struct CWnd { }
internal struct CWinApp { }
internal struct CMenu { }
internal struct CRuntimeClass { }
internal struct CDaoRelationInfo { }
internal struct CDaoTableDefInfo { }
internal struct CDaoQueryDefInfo { }
internal struct tagVARIANT { }
internal struct CComBSTR { }
internal struct AFX_MODULE_STATE { }
internal struct DatabaseHandle { }
internal struct RecordsetHandle { }
internal struct ManagedHandle { }
internal struct an { internal struct CNode { } }
internal struct ar { internal struct CNode { } }
internal struct au { internal struct CAssoc { } }
internal struct CAlpineWinApp
{
	internal struct MenuSecurityKey { }
	internal struct MenuSecurityLevel { }
}
internal struct CZallenixDatabase { }
internal struct CZallenixDatabaseInfo { }
internal struct CZallenixVariant { }
internal struct CZallenixRecordset { }
internal struct CADODatabaseWrapper { }
internal struct CADORecordsetWrapper { }
internal struct CCSharpGOR { }
internal struct CZallenixProcess { }
internal struct CStoredProc
{
	internal struct CParameter { }
	internal struct CParameterCollection { }
	internal enum DirectionTypes { }
	internal enum ServerTypes { }
}
internal struct CZip
{
	internal enum EncryptionTypes { }
}

namespace ATL
{
	/// <summary>The native string (one 4-byte slot, see stubs/NativeHost/Host/CString.cs).</summary>
	internal struct CStringT { }

	internal struct _ATL_SAFE_ALLOCA_IMPL
	{
		internal struct CAtlSafeAllocBufferManager
		{
			internal struct CAtlSafeAllocBufferNode { }
		}
	}
}

namespace ATL2
{
	/// <summary>The native string seen as a buffer (same slot as StringBase).</summary>
	internal struct StringBuffer { }
}

namespace std
{
	internal struct dn { }
	internal struct ParameterVector { }
	internal struct ParameterAllocator { }
	internal struct dy { }
}
