using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Four-byte native version object holding a registry token of a BravilioVersion (this part's own
/// copy; part has one of its own). Copy and destroy only through these helpers.
/// </summary>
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
