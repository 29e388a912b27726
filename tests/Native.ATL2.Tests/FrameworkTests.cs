/*
 * Exercises native helper routines exposed through Module1 and NativeHost: mapping HRESULTs to
 * exceptions, in-place edits of strings held in CStringEx slots, a token registry of managed
 * objects, version values kept as registry tokens, menu searches, and opening a database. Slots
 * and structures are set up by hand in LowMemory blocks, so the tests depend on the byte offsets
 * the native routines read.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using NativeHost;
using Xunit;

public unsafe class FrameworkTests
{
	/// <summary>
	/// Allocates a 4-byte slot and has AssignString fill it from a managed string, giving the form
	/// the string routines edit in place; Read gets the current text back.
	/// </summary>
	private static CStringEx* Text(string value)
	{
		var s = (CStringEx*)LowMemory.Alloc(4);
		Module1.AssignString(s, CString.NewCString(value));
		return s;
	}

	private static string Read(CStringEx* s) => CString.Get(s);

	[Fact]
	public void HResultBecomesMemoryOrOleException()
	{
		// Each HRESULT is expected to map to a particular exception type, and the OLE exception
		// keeps the code in HResult.
		Assert.Throws<CMemoryException>(() => Module1.ThrowOnHResult(-2147024882));
		var ole = Assert.Throws<COleException>(() => Module1.ThrowOnHResult(-2147467259));
		Assert.Equal(-2147467259, ole.HResult);
	}

	[Fact]
	public void RemoveRangeSlidesTailOver()
	{
		var s = Text("0123456789");
		// Removing 4 characters from index 3 of "0123456789" leaves "012789"; a negative count
		// removes to the end; a start past the end changes nothing.
		Module1.RemoveRange(s, 3, 4);
		Assert.Equal("012789", Read(s));
		Module1.RemoveRange(s, 2, -1);
		Assert.Equal("01", Read(s));
		Module1.RemoveRange(s, 5, 1);
		Assert.Equal("01", Read(s));
	}

	[Fact]
	public void ReplaceRangeInsertsAtThePosition()
	{
		var s = Text("Hello World");
		Module1.ReplaceRange(s, 6, 5, CString.NewCString("there"));
		Assert.Equal("Hello there", Read(s));
	}

	[Fact]
	public void ReplaceSubstringCountResumesPastInsertedText()
	{
		var s = Text("aa");
		// The last argument selects all or one. With 1 both "a"s become "ba", and the search
		// resumes after each insert so the new "a" is not replaced again; with 0 only the first is
		// replaced.
		Assert.Equal(2, Module1.ReplaceSubstringCount(s, CString.NewCString("a"), CString.NewCString("ba"), 1));
		Assert.Equal("baba", Read(s));
		var once = Text("aa");
		Assert.Equal(1, Module1.ReplaceSubstringCount(once, CString.NewCString("a"), CString.NewCString("ba"), 0));
		Assert.Equal("baa", Read(once));
	}

	[Theory]
	[InlineData("mary o'neil-mcdonald's", "Mary O'Neil-McDonald's")]
	[InlineData("IT'S ST. JOHN", "It's St. John")]
	public void CapitalizeWordsTitleCases(string text, string expected)
	{
		var s = Text(text);
		Module1.CapitalizeWords(s);
		Assert.Equal(expected, Read(s));
	}

	[Theory]
	[InlineData("", true)]
	[InlineData(".", true)]
	[InlineData("12.50", true)]
	[InlineData("1.2.3", false)]
	[InlineData("1a", false)]
	public void IsValidDecimalAllowsOneDot(string text, bool expected)
	{
		// An empty string and a lone dot both pass; a second dot or a non-digit fails.
		Assert.Equal(expected, Module1.IsValidDecimal(Text(text)));
	}

	[Theory]
	[InlineData("ab!", 2)]
	[InlineData("abc", -11)]
	[InlineData("", -11)]
	public void IsAlphaNumericGivesFirstOtherChar(string text, int expected)
	{
		// Gives the index of the first character that is not a letter or digit, e.g. 2 for "ab!",
		// and -11 when there is none, including for an empty string.
		Assert.Equal(expected, Module1.IsAlphaNumeric(CString.NewCString(text)));
	}

	[Fact]
	public void FindCharIgnoreCaseTakesEarlierHit()
	{
		var s = Text("xxBxb");
		// The search starts at the given index and ignores case: from 0, 'b' finds the 'B' at 2;
		// from 3, 'B' finds the 'b' at 4; a miss gives a negative value.
		Assert.Equal(2, Module1.FindCharIgnoreCase(s, (sbyte)'b', 0));
		Assert.Equal(4, Module1.FindCharIgnoreCase(s, (sbyte)'B', 3));
		Assert.True(Module1.FindCharIgnoreCase(s, (sbyte)'q', 0) < 0);
	}

	[Fact]
	public void TokenRegistryStoresReplacesAndDrops()
	{
		// GetRegistry returns the same registry on every call. AddObject hands out distinct
		// positive tokens and zallenix replaces the object under a token. LookupObject gives null
		// after RemoveObject and for token 0.
		CCSharpGOR* registry = Module1.GetRegistry();
		Assert.True(registry == Module1.GetRegistry());
		int first = Module1.AddObject(registry, "one");
		int second = Module1.AddObject(registry, "two");
		Assert.True(first > 0 && second > 0 && first != second);
		Assert.Equal("one", Module1.LookupObject(registry, first));
		Module1.zallenix(registry, first, "uno");
		Assert.Equal("uno", Module1.LookupObject(registry, first));
		Module1.RemoveObject(registry, first);
		Assert.Null(Module1.LookupObject(registry, first));
		Assert.Null(Module1.LookupObject(registry, 0));
	}

	[Fact]
	public void VersionValueCopiesAssignsAndCompares()
	{
		// The first int of a version value is its registry token. A copy gets its own token yet
		// compares equal. Assigning a new string to b leaves a unchanged, and Destroy drops a's
		// token from the registry.
		var a = (CZallenixDatabaseVersionInfo*)LowMemory.Alloc(4);
		var b = (CZallenixDatabaseVersionInfo*)LowMemory.Alloc(4);
		Module1.ConstructVersionInfo(a, CString.NewCString("2.1.3"));
		CZallenixDatabaseVersionInfo.CopyFrom(b, a);
		Assert.NotEqual(*(int*)a, *(int*)b);
		Assert.Equal(1, Module1.IsVersionEqual(a, b));
		Module1.AssignVersionInfo(b, CString.NewCString("2.2.0"));
		Assert.Equal("2.1.3", ((Zallenix.Core.BravilioVersion)Module1.LookupObject(Module1.GetRegistry(), *(int*)a)).FormatVersion());
		// With a = 2.1.3 and b = 2.2.0 the six comparisons give equal 0, not-equal 1, less 1,
		// greater 0, greater-or-equal 0 and less-or-equal 1.
		Assert.Equal(new[] { 0, 1, 1, 0, 0, 1 }, new[] { Module1.IsVersionEqual(a, b), Module1.IsVersionNotEqual(a, b), Module1.IsVersionLess(a, b), Module1.IsVersionGreater(a, b), Module1.IsVersionGreaterOrEqual(a, b), Module1.IsVersionLessOrEqual(a, b) });
		Module1.AssignVersionInfo(a, b);
		Assert.Equal(1, Module1.IsVersionEqual(a, b));
		int token = *(int*)a;
		CZallenixDatabaseVersionInfo.Destroy(a);
		Assert.Null(Module1.LookupObject(Module1.GetRegistry(), token));
	}

	[Fact]
	public void FindPopupMenuGivesParentAndPosition()
	{
		// Builds top, file and recent menus nested in that order, with commands 100, 200 and 300.
		// FindPopupMenu returns 1 and sets the submenu that holds a nested command. For a
		// top-level command it returns 0 and leaves parent null, and for a missing id it returns
		// -1.
		int top = Menus.CreateMenu(), file = Menus.CreateMenu(), recent = Menus.CreateMenu();
		Menus.AppendCommand(top, 100);
		Menus.AppendPopup(top, file);
		Menus.AppendCommand(file, 200);
		Menus.AppendPopup(file, recent);
		Menus.AppendCommand(recent, 300);
		var topMenu = (CMenu*)Menus.FromHandle(top);
		CMenu* parent = null;

		Assert.Equal(1, Module1.FindPopupMenu(topMenu, &parent, 300));
		Assert.True(parent == Menus.FromHandle(file));
		parent = null;
		Assert.Equal(0, Module1.FindPopupMenu(topMenu, &parent, 100));
		Assert.True(parent == null);
		Assert.Equal(-1, Module1.FindPopupMenu(topMenu, &parent, 999));
	}

	[Fact]
	public void DisableMenuGraysEveryCommand()
	{
		int top = Menus.CreateMenu(), sub = Menus.CreateMenu();
		Menus.AppendCommand(top, 10);
		Menus.AppendPopup(top, sub);
		Menus.AppendCommand(sub, 20);
		// The command inside the submenu is expected to end with state 1 as well, so DisableMenu
		// reaches into popups.
		Module1.DisableMenu((CMenu*)Menus.FromHandle(top));
		Assert.Equal(1, Menus.GetState(top, 10));
		Assert.Equal(1, Menus.GetState(sub, 20));
	}

	[Fact]
	public void OracleOpenSetsTheSessionDateFormatAndMarksTheDatabaseOpen()
	{
		// An empty oracle.sqlite file is written beside the test binaries before OpenOracle runs.
		File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oracle.sqlite"), new byte[0]);
		var wrapper = (int*)LowMemory.Alloc(4);
		*wrapper = (int)GCHandle.ToIntPtr(GCHandle.Alloc(new Zallenix.Db.ZallenixDatabase()));
		// A 44-byte database block is filled by hand. The int at offset 20 points to a slot
		// holding a GCHandle to a managed ZallenixDatabase, and offset 8 is set to 1 before the
		// call. The int at offset 12 is expected to be 1 afterwards.
		var database = (byte*)LowMemory.Alloc(44);
		*(int*)(database + 8) = 1;
		*(int*)(database + 20) = (int)wrapper;

		Assert.True(Module1.OpenOracle((CZallenixDatabase*)database, CString.NewCString("ORACLE"), CString.NewCString("scott"), CString.NewCString("tiger")));
		Assert.Equal(1, *(int*)(database + 12));
	}
}
