/*
 * Twenty-byte native value type whose copy passes target and source to
 * Module1.ConstructStringArray and whose destroy passes its pointer to Module1.DestroyStringArray.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 20)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct CZallenixStringArray
{
	[SpecialName]
	public unsafe static void CopyFrom(CZallenixStringArray* target, CZallenixStringArray* source)
	{
		Module1.ConstructStringArray(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CZallenixStringArray* target)
	{
		Module1.DestroyStringArray(target);
	}
}
