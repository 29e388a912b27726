/*
 * StringBase's Assign and Release hold no logic of their own and forward their pointers straight
 * to ConstructString and DestroyString.
 */
namespace ATL2
{
	using System.Runtime.InteropServices;

	using Microsoft.VisualC;
	using System.Runtime.CompilerServices;

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct StringBase
	{
		public unsafe static void Assign(StringBase* arg0, StringBase* arg1)
		{
			Module1.ConstructString(arg0, arg1);
		}

		public unsafe static void Release(StringBase* arg0)
		{
			Module1.DestroyString(arg0);
		}
	}
}
