/*
 * CStringEx copies through AssignString, but releases through Module1.ReleaseString, which casts
 * to StringBase and calls DestroyString.
 */
using System.Runtime.InteropServices;

using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct CStringEx
{
	public static unsafe void Assign(CStringEx* arg0, CStringEx* arg1)
	{
		Module1.AssignString(arg0, arg1);
	}

	public static unsafe void Release(CStringEx* arg0)
	{
		Module1.ReleaseString(arg0);
	}
}
