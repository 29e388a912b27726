/*
 * Four-byte native value type with no managed fields; copying one hands target and source to
 * Module1.ConstructVersionInfo, and destroying one hands its pointer to
 * Module1.DestroyVersionInfo.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct CZallenixDatabaseVersionInfo
{
	[SpecialName]
	public unsafe static void CopyFrom(CZallenixDatabaseVersionInfo* target, CZallenixDatabaseVersionInfo* source)
	{
		Module1.ConstructVersionInfo(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CZallenixDatabaseVersionInfo* target)
	{
		Module1.DestroyVersionInfo(target);
	}
}
