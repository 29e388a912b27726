// Stand-in for the native string class (MFC/ATL CString, ANSI) of the native host. A string
// object is one 4-byte slot holding the address of its characters (0 = empty string); the length
// and capacity sit in 8 bytes before the characters. All buffers come from LowMemory.
using System;

namespace NativeHost
{
    public static unsafe class CString
    {
        private static sbyte* emptyChars;

        private static int Address(void* slot) => *(int*)slot;

        public static int GetLength(void* slot)
        {
            int chars = Address(slot);
            return chars == 0 ? 0 : *(int*)(chars - 8);
        }

        private static int Capacity(int chars) => chars == 0 ? 0 : *(int*)(chars - 4);

        /// <summary>The characters, NUL-terminated; a shared empty string for an empty slot.</summary>
        public static sbyte* GetString(void* slot)
        {
            int chars = Address(slot);
            if (chars != 0)
                return (sbyte*)chars;
            if (emptyChars == null)
                emptyChars = (sbyte*)LowMemory.Alloc(1);
            return emptyChars;
        }

        public static byte[] GetBytes(void* slot)
        {
            int length = GetLength(slot);
            var bytes = new byte[length];
            for (int i = 0; i < length; i++)
                bytes[i] = ((byte*)Address(slot))[i];
            return bytes;
        }

        /// <summary>Managed copy of the text (one char per byte).</summary>
        public static string Get(void* slot) => ToText(GetBytes(slot));

        /// <summary>Replaces the text; the old buffer is freed after the copy.</summary>
        public static void Set(void* slot, byte[] bytes)
        {
            int old = Address(slot);
            int chars = NewBuffer(bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
                ((byte*)chars)[i] = bytes[i];
            *(int*)(chars - 8) = bytes.Length;
            *(int*)slot = chars;
            if (old != 0)
                LowMemory.Free((void*)(old - 8));
        }

        public static void Set(void* slot, string text) => Set(slot, ToBytes(text));

        public static void Set(void* slot, sbyte* psz) => Set(slot, psz == null ? new byte[0] : Bytes(psz, Crt.strlen(psz)));

        /// <summary>Constructs a string in raw memory (whatever the slot held is not freed).</summary>
        public static void Construct(void* slot, byte[] bytes)
        {
            *(int*)slot = 0;
            if (bytes.Length > 0)
                Set(slot, bytes);
        }

        /// <summary>A slot constructed empty (no buffer).</summary>
        public static void Init(void* slot) => *(int*)slot = 0;

        /// <summary>Frees the buffer and leaves the slot empty.</summary>
        public static void Release(void* slot)
        {
            int old = Address(slot);
            *(int*)slot = 0;
            if (old != 0)
                LowMemory.Free((void*)(old - 8));
        }

        /// <summary>A writable buffer of at least minLength characters plus NUL, valid until the next change.</summary>
        public static sbyte* GetBuffer(void* slot, int minLength)
        {
            int chars = Address(slot);
            int length = GetLength(slot);
            if (chars == 0 || Capacity(chars) < minLength)
            {
                int grown = NewBuffer(Math.Max(minLength, length));
                for (int i = 0; i <= length && chars != 0; i++)
                    ((byte*)grown)[i] = ((byte*)chars)[i];
                *(int*)(grown - 8) = length;
                *(int*)slot = grown;
                if (chars != 0)
                    LowMemory.Free((void*)(chars - 8));
                chars = grown;
            }
            return (sbyte*)chars;
        }

        /// <summary>Sets the length after direct edits; -1 takes the length up to the first NUL.</summary>
        public static void ReleaseBuffer(void* slot, int newLength)
        {
            int chars = Address(slot);
            if (chars == 0)
                return;
            if (newLength == -1)
                newLength = Crt.strlen((sbyte*)chars);
            *(int*)(chars - 8) = newLength;
            ((byte*)chars)[newLength] = 0;
        }

        public static int Compare(void* slot, sbyte* psz) => Crt.strcmp(GetString(slot), psz);

        public static sbyte GetAt(void* slot, int index)
        {
            if (index < 0 || index >= GetLength(slot))
                throw new CInvalidArgException();
            return ((sbyte*)Address(slot))[index];
        }

        public static int Find(void* slot, sbyte ch, int start) => Find(slot, new[] { (byte)ch }, start);

        public static int Find(void* slot, sbyte* sub, int start) => Find(slot, Bytes(sub, Crt.strlen(sub)), start);

        private static int Find(void* slot, byte[] sub, int start)
        {
            byte[] text = GetBytes(slot);
            if (start < 0)
                start = 0;
            for (int i = start; i + sub.Length <= text.Length; i++)
                if (Matches(text, i, sub))
                    return i;
            return -1;
        }

        /// <summary>Replaces every occurrence left to right and returns the count.</summary>
        public static int Replace(void* slot, sbyte* oldText, sbyte* newText)
        {
            byte[] find = Bytes(oldText, Crt.strlen(oldText));
            byte[] with = newText == null ? new byte[0] : Bytes(newText, Crt.strlen(newText));
            if (find.Length == 0)
                return 0;
            byte[] text = GetBytes(slot);
            var result = new System.Collections.Generic.List<byte>();
            int count = 0;
            for (int i = 0; i < text.Length;)
            {
                if (i + find.Length <= text.Length && Matches(text, i, find))
                {
                    result.AddRange(with);
                    i += find.Length;
                    count++;
                }
                else
                {
                    result.Add(text[i++]);
                }
            }
            if (count > 0)
                Set(slot, result.ToArray());
            return count;
        }

        public static int Replace(void* slot, sbyte oldChar, sbyte newChar)
        {
            byte[] text = GetBytes(slot);
            int count = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == (byte)oldChar)
                {
                    text[i] = (byte)newChar;
                    count++;
                }
            }
            if (count > 0)
                Set(slot, text);
            return count;
        }

        /// <summary>Inserts at index (clamped to 0..length) and returns the new length.</summary>
        public static int Insert(void* slot, int index, sbyte* psz)
        {
            byte[] text = GetBytes(slot);
            byte[] add = psz == null ? new byte[0] : Bytes(psz, Crt.strlen(psz));
            index = Math.Max(0, Math.Min(index, text.Length));
            var result = new byte[text.Length + add.Length];
            Array.Copy(text, 0, result, 0, index);
            Array.Copy(add, 0, result, index, add.Length);
            Array.Copy(text, index, result, index + add.Length, text.Length - index);
            Set(slot, result);
            return result.Length;
        }

        public static byte[] Bytes(sbyte* p, int length)
        {
            var bytes = new byte[length];
            for (int i = 0; i < length; i++)
                bytes[i] = (byte)p[i];
            return bytes;
        }

        public static byte[] ToBytes(string text)
        {
            var bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                bytes[i] = (byte)text[i];
            return bytes;
        }

        public static string ToText(byte[] bytes)
        {
            var chars = new char[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
                chars[i] = (char)bytes[i];
            return new string(chars);
        }

        /// <summary>A NUL-terminated copy of text in low memory (for tests and callers that pass C strings).</summary>
        public static sbyte* NewCString(string text)
        {
            var p = (sbyte*)LowMemory.Alloc((uint)text.Length + 1);
            for (int i = 0; i < text.Length; i++)
                p[i] = (sbyte)text[i];
            return p;
        }

        private static bool Matches(byte[] text, int at, byte[] sub)
        {
            for (int j = 0; j < sub.Length; j++)
                if (text[at + j] != sub[j])
                    return false;
            return true;
        }

        private static int NewBuffer(int capacity)
        {
            var block = (byte*)LowMemory.Alloc((uint)capacity + 9);
            *(int*)(block + 4) = capacity;
            return (int)(block + 8);
        }
    }
}
