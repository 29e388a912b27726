// Stand-in for the C runtime functions of the native host (string, character and random-number
// functions), following C: ANSI bytes, the "C" locale, rand() in 0..32767 without srand.
namespace NativeHost
{
    public static unsafe class Crt
    {
        private static uint seed = 1;

        public static int strlen(sbyte* s)
        {
            int n = 0;
            while (s[n] != 0)
                n++;
            return n;
        }

        public static int strcmp(sbyte* a, sbyte* b)
        {
            int i = 0;
            while (a[i] != 0 && a[i] == b[i])
                i++;
            return (byte)a[i] - (byte)b[i];
        }

        public static sbyte* strstr(sbyte* s, sbyte* sub)
        {
            int n = strlen(sub);
            for (sbyte* p = s; ; p++)
            {
                int j = 0;
                while (j < n && p[j] == sub[j])
                    j++;
                if (j == n)
                    return p;
                if (*p == 0)
                    return null;
            }
        }

        public static void memmove(void* dest, void* src, uint count)
        {
            byte* d = (byte*)dest, s = (byte*)src;
            if (d < s)
                for (uint i = 0; i < count; i++)
                    d[i] = s[i];
            else
                for (uint i = count; i > 0; i--)
                    d[i - 1] = s[i - 1];
        }

        /// <summary>22 (EINVAL) for a null pointer, 34 (ERANGE) when count exceeds the destination.</summary>
        public static int memmove_s(void* dest, uint destSize, void* src, uint count)
        {
            if (count == 0)
                return 0;
            if (dest == null || src == null)
                return 22;
            if (destSize < count)
                return 34;
            memmove(dest, src, count);
            return 0;
        }

        public static int tolower(int c) => c >= 'A' && c <= 'Z' ? c + 32 : c;

        public static int toupper(int c) => c >= 'a' && c <= 'z' ? c - 32 : c;

        public static int isalnum(int c) => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') ? 1 : 0;

        public static int rand()
        {
            lock (typeof(Crt))
            {
                // The MSVC runtime's rand steps its seed with 214013 and 2531011 and keeps it per
                // thread, so this shared seed with other constants gives a different sequence.
                seed = seed * 1103515245u + 12345u;
                return (int)((seed >> 16) & 0x7FFF);
            }
        }
    }
}
