/*
 * Four-byte native string value, matching the four-byte field stride in CreateDeficiencyRecord;
 * assignment forwards to Module1.ConstructString and destruction to Module1.DestroyString.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct StringValue
{
	[SpecialName]
	public unsafe static void AssignFrom(StringValue* target, StringValue* source)
	{
		Module1.ConstructString(target, source);
	}

	[SpecialName]
	public unsafe static void Destroy(StringValue* target)
	{
		Module1.DestroyString(target);
	}
}
