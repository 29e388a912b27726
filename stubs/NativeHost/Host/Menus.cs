// Stand-in for Win32 menus of the native host: each menu handle names a list of items, each a
// command (ID and state flags) or a popup (its submenu handle). CMenu objects are 8-byte
// low-memory blocks with the HMENU at +4, one per handle.
using System.Collections.Generic;

namespace NativeHost
{
    public static unsafe class Menus
    {
        private class Item
        {
            public uint Id;
            public int SubMenu;
            public uint State;
        }

        private static readonly Dictionary<int, List<Item>> Table = new Dictionary<int, List<Item>>();
        private static readonly Dictionary<int, int> Objects = new Dictionary<int, int>();

        public static int CreateMenu()
        {
            int handle = Windows.NewHandle();
            Table[handle] = new List<Item>();
            return handle;
        }

        public static void AppendCommand(int menu, uint id) => Table[menu].Add(new Item { Id = id });

        public static void AppendPopup(int menu, int subMenu) => Table[menu].Add(new Item { Id = uint.MaxValue, SubMenu = subMenu });

        /// <summary>State flags of the first command with this ID in the menu or its submenus; -1 if none.</summary>
        public static int GetState(int menu, uint id)
        {
            Item item = Find(menu, id);
            return item == null ? -1 : (int)item.State;
        }

        public static int GetMenuItemCount(int menu) => Table.TryGetValue(menu, out var items) ? items.Count : -1;

        /// <summary>0xFFFFFFFF for a popup or a position out of range.</summary>
        public static uint GetMenuItemID(int menu, int pos)
        {
            Item item = At(menu, pos);
            return item == null || item.SubMenu != 0 ? uint.MaxValue : item.Id;
        }

        /// <summary>0 for a command or a position out of range.</summary>
        public static int GetSubMenu(int menu, int pos) => At(menu, pos)?.SubMenu ?? 0;

        /// <summary>By command ID: sets the enabled/grayed/disabled bits and returns the old ones, -1 if absent.</summary>
        public static int EnableMenuItem(int menu, uint id, uint enable)
        {
            Item item = Find(menu, id);
            if (item == null)
                return -1;
            uint old = item.State;
            item.State = enable & 3u;
            return (int)old;
        }

        /// <summary>The one CMenu object of a handle; null for 0.</summary>
        public static void* FromHandle(int menu)
        {
            if (menu == 0)
                return null;
            if (!Objects.TryGetValue(menu, out int block))
            {
                block = (int)LowMemory.Alloc(8);
                *(int*)(block + 4) = menu;
                Objects[menu] = block;
            }
            return (void*)block;
        }

        private static Item At(int menu, int pos) =>
            Table.TryGetValue(menu, out var items) && pos >= 0 && pos < items.Count ? items[pos] : null;

        private static Item Find(int menu, uint id)
        {
            if (!Table.TryGetValue(menu, out var items))
                return null;
            foreach (var item in items)
            {
                Item found = item.SubMenu != 0 ? Find(item.SubMenu, id) : (item.Id == id ? item : null);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
