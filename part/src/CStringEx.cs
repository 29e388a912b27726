/*
 * Four-byte native value type whose copy operation passes target and source to
 * Module1.AssignString and whose destroy operation passes its pointer to Module1.ReleaseString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct CStringEx
{
	[SpecialName]
	public unsafe static void CopyFrom(CStringEx* target, CStringEx* source)
	{
		Module1.AssignString(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(CStringEx* target)
	{
		Module1.ReleaseString(target);
	}
}
