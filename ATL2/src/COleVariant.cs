/*
 * COleVariant copies through AssignVariant and clears by reinterpreting its 16 bytes as a
 * tagVARIANT passed to VariantClear.
 */
using System.Runtime.InteropServices;

using Microsoft.VisualC;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct COleVariant
{
	public static unsafe void Assign(COleVariant* arg0, COleVariant* arg1)
	{
		Module1.AssignVariant(arg0, arg1);
	}

	public static unsafe void Clear(COleVariant* arg0)
	{
		Module1.VariantClear((tagVARIANT*)arg0);
	}
}
