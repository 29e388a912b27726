// Stand-in for the native heap (malloc, operator new/delete) of the native host. The managed
// slices keep addresses in 32-bit ints and turn them back into pointers with sign extension, so
// every block comes from memory below 2 GB: chunks mapped with MAP_32BIT on Linux, carved into
// zeroed blocks; freed blocks are kept per size and handed out again.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeHost
{
    public static unsafe class LowMemory
    {
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        private const int ChunkSize = 8 << 20;
        private const int Header = 16;
        private static readonly object Gate = new object();
        private static readonly Dictionary<int, Stack<IntPtr>> FreeBlocks = new Dictionary<int, Stack<IntPtr>>();
        private static byte* next;
        private static byte* end;

        /// <summary>Returns a zeroed block of at least size bytes below 2 GB.</summary>
        public static void* Alloc(uint size)
        {
            int rounded = (int)((size + 15u) & ~15u);
            if (rounded == 0)
                rounded = 16;
            lock (Gate)
            {
                byte* block;
                if (FreeBlocks.TryGetValue(rounded, out var stack) && stack.Count > 0)
                {
                    block = (byte*)stack.Pop();
                }
                else
                {
                    if (next == null || end - next < rounded + Header)
                        MapChunk(Math.Max(ChunkSize, rounded + Header));
                    block = next;
                    next += rounded + Header;
                }
                *(int*)block = rounded;
                byte* p = block + Header;
                for (int i = 0; i < rounded; i++)
                    p[i] = 0;
                return p;
            }
        }

        /// <summary>Gives a block back; null is ignored.</summary>
        public static void Free(void* p)
        {
            if (p == null)
                return;
            lock (Gate)
            {
                byte* block = (byte*)p - Header;
                int size = *(int*)block;
                if (!FreeBlocks.TryGetValue(size, out var stack))
                    FreeBlocks[size] = stack = new Stack<IntPtr>();
                stack.Push((IntPtr)block);
            }
        }

        private static void MapChunk(int size)
        {
            // PROT_READ|PROT_WRITE, MAP_PRIVATE|MAP_ANONYMOUS|MAP_32BIT
            IntPtr chunk = mmap(IntPtr.Zero, (UIntPtr)(uint)size, 3, 0x62, -1, IntPtr.Zero);
            if (chunk == new IntPtr(-1) || (long)chunk + size > int.MaxValue)
                throw new OutOfMemoryException("no memory below 2 GB");
            next = (byte*)chunk;
            end = next + size;
        }
    }
}
