/*
 * NullStorage's Assign has an empty body, so assigning one to another changes nothing.
 */
namespace std2
{
	using Microsoft.VisualC;
	using System.Runtime.CompilerServices;

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct NullStorage
	{
		public unsafe static void Assign(NullStorage* arg0, NullStorage* arg1)
		{
		}
	}
}
