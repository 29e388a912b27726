/*
 * Tests the deficiency dialog's tree routines against windows simulated by NativeHost. xUnit
 * builds a new instance for each test, so each gets a fresh 2200-byte dialog object with its tree
 * handle stored at offset 240. Tests fill the tree with records from CreateDeficiencyRecord and
 * check what the Module1 routines leave behind.
 */
using NativeHost;
using Xunit;

public unsafe class DeficiencyTreeTests
{
	private readonly byte* dialog = Windows.NewWindowObject(2200);
	private readonly int tree;

	public DeficiencyTreeTests()
	{
		tree = Windows.NewHandle();
		*(int*)(dialog + 240) = tree;
	}

	/// <summary>
	/// Window handle that the dialog object holds at offset 32; DialogItem lookups and posted
	/// messages refer to it.
	/// </summary>
	private int Dialog => *(int*)(dialog + 32);

	private static StringValue* Text(string value)
	{
		var slot = (StringValue*)LowMemory.Alloc(4);
		CString.Set(slot, value);
		return slot;
	}

	/// <summary>
	/// Builds a record with "F123" as its first text and userId as its third text argument; the
	/// fields passed as null come back as empty strings.
	/// </summary>
	private CDefData* Record(string userId) =>
		Module1.CreateDeficiencyRecord((CDeficiencyDlg*)dialog, Text("F123"), null, Text(userId), null, null, null, null, null, null, null);

	/// <summary>
	/// The record pointer becomes the item's data, so the tree routines can reach each item's
	/// record.
	/// </summary>
	private int Item(int parent, string userId) => Windows.InsertTreeItem(tree, parent, (int)Record(userId));

	[Fact]
	public void HResultBecomesMemoryOrOleException()
	{
		Assert.Throws<CMemoryException>(() => Module1.ThrowOnHResult(-2147024882));
		var ole = Assert.Throws<COleException>(() => Module1.ThrowOnHResult(-2147418113));
		Assert.Equal(-2147418113, ole.HResult);
	}

	[Fact]
	public void CreateDeficiencyRecordFillsGivenSlots()
	{
		CDefData* record = Record("STAFF7");
		Assert.Equal("F123", CString.Get(record));
		Assert.Equal("STAFF7", CString.Get((byte*)record + 16));
		Assert.Equal("", CString.Get((byte*)record + 4));
	}

	[Fact]
	public void ClearDeficiencyTreeDeletesEveryItemDepthFirst()
	{
		int root = Item(0, "A");
		Item(Item(root, "A"), "B");
		Item(0, "C");
		*(dialog + 1981) = 5;

		// Nested items are expected to be deleted as well, and the byte at offset 1981, set to 5
		// before the call, is expected to be 1 afterwards.
		Module1.ClearDeficiencyTree((CDeficiencyDlg*)dialog);

		Assert.Equal(0, Windows.TreeItemCount(tree));
		Assert.Equal(1, *(dialog + 1981));
	}

	[Fact]
	public void RemoveItemsForStaffDropsEntriesAndEmptiedGroups()
	{
		// The tree is root with group1 (B, A) and group2 (A). Removing A drops both A items and
		// the emptied group2, leaving root, group1 and B: 3 items. Removing B then also drops
		// group1 and root, and a third call on the empty tree must not throw.
		int root = Item(0, "");
		int group1 = Item(root, "");
		int keep = Item(group1, "B");
		Item(group1, "A");
		int group2 = Item(root, "");
		Item(group2, "A");

		Module1.RemoveItemsForStaff((CDeficiencyDlg*)dialog, CString.NewCString("A"));

		Assert.True(Windows.TreeItemExists(tree, keep));
		Assert.False(Windows.TreeItemExists(tree, group2));
		Assert.Equal(3, Windows.TreeItemCount(tree));

		Module1.RemoveItemsForStaff((CDeficiencyDlg*)dialog, CString.NewCString("B"));
		Assert.Equal(0, Windows.TreeItemCount(tree));
		Module1.RemoveItemsForStaff((CDeficiencyDlg*)dialog, CString.NewCString("B"));
	}

	[Fact]
	public void DestroyDeficiencyDialogEmptiesTheTree()
	{
		// The list tree under dialog item 2263 also gets a record; after the destroy call, only
		// the main tree is checked.
		int listTree = *(int*)(Windows.DialogItem(Dialog, 2263) + 32);
		Windows.InsertTreeItem(listTree, 0, (int)Record("A"));
		Item(Item(0, "A"), "A");

		Module1.DestroyDeficiencyDialog((CDeficiencyDlg*)dialog);

		Assert.Equal(0, Windows.TreeItemCount(tree));
	}

	[Fact]
	public void DeleteKeyPostsTheDeleteCommand()
	{
		var header = LowMemory.Alloc(16);
		int result = 7;
		*(ushort*)((byte*)header + 12) = 46;
		Windows.Posted.Clear();

		Module1.HandleTreeNotify((CDeficiencyDlg*)dialog, (tagNMHDR*)header, &result);

		Assert.Equal(0, result);
		Assert.Equal(1, *(dialog + 2146));
		var posted = Assert.Single(Windows.Posted);
		Assert.Equal((Dialog, 273u, 33128u), (posted.Window, posted.Message, posted.WParam));

		*(ushort*)((byte*)header + 12) = 13;
		Module1.HandleTreeNotify((CDeficiencyDlg*)dialog, (tagNMHDR*)header, &result);
		Assert.Single(Windows.Posted);
	}
}
