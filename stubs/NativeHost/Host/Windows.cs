// Stand-in for the Win32 windows of the native host: window handles are small numbers, CWnd
// objects are low-memory blocks with the HWND at +32, dialog items are looked up by (dialog HWND,
// control ID). Tree-view messages are answered from an item table per window (items as small
// handles with parent, children and item data); PostMessage queues; message boxes give a fixed
// answer. Other messages (list box, combo box, button, list view) answer 0.
using System.Collections.Generic;

namespace NativeHost
{
    public struct PostedMessage
    {
        public int Window;
        public uint Message;
        public uint WParam;
        public int LParam;
    }

    public static unsafe class Windows
    {
        public const uint TVM_DELETEITEM = 4353;
        public const uint TVM_GETNEXTITEM = 4362;

        private class TreeItem
        {
            public int Handle;
            public TreeItem Parent;
            public readonly List<TreeItem> Children = new List<TreeItem>();
            public int Data;
        }

        private class Tree
        {
            public readonly List<TreeItem> Roots = new List<TreeItem>();
            public readonly Dictionary<int, TreeItem> Items = new Dictionary<int, TreeItem>();
        }

        private static int lastHandle = 0x100;
        private static readonly Dictionary<int, Tree> Trees = new Dictionary<int, Tree>();
        private static readonly Dictionary<long, int> DialogItems = new Dictionary<long, int>();
        private static readonly Dictionary<int, int> WindowObjects = new Dictionary<int, int>();

        /// <summary>Messages posted so far, oldest first.</summary>
        public static readonly List<PostedMessage> Posted = new List<PostedMessage>();

        /// <summary>The answer every message box gives (IDOK).</summary>
        public static int MessageBoxAnswer = 1;

        public static int NewHandle() => ++lastHandle;

        /// <summary>A zeroed object block of size bytes whose HWND at +32 is a new window.</summary>
        public static byte* NewWindowObject(int size)
        {
            var block = (byte*)LowMemory.Alloc((uint)System.Math.Max(size, 64));
            int hwnd = NewHandle();
            *(int*)(block + 32) = hwnd;
            WindowObjects[hwnd] = (int)block;
            return block;
        }

        /// <summary>The window object for a handle, made on first use; null for 0.</summary>
        public static byte* FromHandle(int hwnd)
        {
            if (hwnd == 0)
                return null;
            if (!WindowObjects.TryGetValue(hwnd, out int block))
            {
                block = (int)LowMemory.Alloc(64);
                *(int*)(block + 32) = hwnd;
                WindowObjects[hwnd] = block;
            }
            return (byte*)block;
        }

        /// <summary>The child control with the given ID of a dialog (GetDlgItem), made on first use.</summary>
        public static byte* DialogItem(int dialogHwnd, int id)
        {
            long key = ((long)dialogHwnd << 32) | (uint)id;
            if (!DialogItems.TryGetValue(key, out int block))
                DialogItems[key] = block = (int)NewWindowObject(64);
            return (byte*)block;
        }

        /// <summary>Adds a tree item under parent (0 = root level) with item data; returns its handle.</summary>
        public static int InsertTreeItem(int hwnd, int parent, int data)
        {
            Tree tree = TreeOf(hwnd);
            var item = new TreeItem { Handle = NewHandle(), Data = data };
            if (parent == 0)
            {
                tree.Roots.Add(item);
            }
            else
            {
                item.Parent = tree.Items[parent];
                item.Parent.Children.Add(item);
            }
            tree.Items[item.Handle] = item;
            return item.Handle;
        }

        public static bool TreeItemExists(int hwnd, int item) => TreeOf(hwnd).Items.ContainsKey(item);

        public static int TreeItemCount(int hwnd) => TreeOf(hwnd).Items.Count;

        public static int GetTreeItemData(int hwnd, int item) => TreeOf(hwnd).Items.TryGetValue(item, out var i) ? i.Data : 0;

        public static bool TreeItemHasChildren(int hwnd, int item) => TreeOf(hwnd).Items.TryGetValue(item, out var i) && i.Children.Count > 0;

        public static int SendMessage(int hwnd, uint message, uint wParam, int lParam)
        {
            Tree tree = TreeOf(hwnd);
            tree.Items.TryGetValue(lParam, out TreeItem item);
            switch (message)
            {
                case TVM_GETNEXTITEM:
                    switch (wParam)
                    {
                        case 0:
                            return tree.Roots.Count > 0 ? tree.Roots[0].Handle : 0;
                        case 1:
                            if (item == null)
                                return 0;
                            var siblings = item.Parent == null ? tree.Roots : item.Parent.Children;
                            int at = siblings.IndexOf(item);
                            return at + 1 < siblings.Count ? siblings[at + 1].Handle : 0;
                        case 3:
                            return item?.Parent?.Handle ?? 0;
                        case 4:
                            return item != null && item.Children.Count > 0 ? item.Children[0].Handle : 0;
                    }
                    return 0;
                case TVM_DELETEITEM:
                    if (item == null)
                        return 0;
                    (item.Parent == null ? tree.Roots : item.Parent.Children).Remove(item);
                    Forget(tree, item);
                    return 1;
            }
            return 0;
        }

        public static int PostMessage(int hwnd, uint message, uint wParam, int lParam)
        {
            Posted.Add(new PostedMessage { Window = hwnd, Message = message, WParam = wParam, LParam = lParam });
            return 1;
        }

        private static void Forget(Tree tree, TreeItem item)
        {
            tree.Items.Remove(item.Handle);
            foreach (var child in item.Children)
                Forget(tree, child);
        }

        private static Tree TreeOf(int hwnd)
        {
            if (!Trees.TryGetValue(hwnd, out Tree tree))
                Trees[hwnd] = tree = new Tree();
            return tree;
        }
    }
}
