/*
 * Edits, searches and case-folds null-terminated ANSI strings in CStringEx buffers, walks MFC
 * menus recursively, and gives fixed answers to zip callbacks. The string helpers reinterpret
 * CStringEx as StringBase or StringBuffer and forward to ConstructString, GetBuffer, GetLength
 * and ReleaseBuffer. RemoveRange, ReplaceRange and ReplaceSubstringCount build on each other.
 * FindPopupMenu uses the static menuItemFound to pass a hit up one recursion level.
 */
using System.Runtime.InteropServices;

using ATL2;

#region module static local declarations
internal partial class Module1
{
	internal unsafe static CStringEx* AssignString(CStringEx* c, byte* psz)
	{
		Module1.ConstructString((StringBase*)c, psz);
		return c;
	}

	internal unsafe static CStringEx* AssignString(CStringEx* c, char* lpsz)
	{
		Module1.ConstructString((StringBase*)c, lpsz);
		return c;
	}

	internal unsafe static CStringEx* AssignString(CStringEx* c, sbyte* lpsz)
	{
		Module1.ConstructString((StringBase*)c, lpsz);
		return c;
	}

	internal unsafe static void ReleaseString(CStringEx* c)
	{
		Module1.DestroyString((StringBase*)c);
		return;
	}

	/// <summary>
	/// Slides the tail, terminator included, over the removed chars and then records the shorter
	/// length. A pos at or past the end does nothing, and a negative or oversized len removes to
	/// the end. Example: length 10, pos 3, len 4 gives num2 7, moves 4 bytes from offset 7 to
	/// offset 3, and sets the new length to 6.
	/// </summary>
	internal unsafe static CStringEx* RemoveRange(CStringEx* c, int pos, int len)
	{
		int num = Module1.GetLength((StringBuffer*)c);
		if (pos >= num)
		{
			return c;
		}
		int num2 = num - pos;
		if (len < 0 || len > num2)
		{
			len = num2;
		}
		sbyte* ptr = Module1.GetBuffer((StringBuffer*)c, num);
		memmove((void*)(ptr + pos), (void*)(ptr + pos + len), (uint)(num2 - len) + 1u);
		Module1.ReleaseBuffer((StringBuffer*)c, num - len);
		return c;
	}

	internal unsafe static CStringEx* ReplaceRange(CStringEx* c, int pos, int len, sbyte* s)
	{
		// Removal runs first, so Insert acts on the shortened string at the same pos; len is clamped
		// as in RemoveRange.
		Module1.RemoveRange(c, pos, len);
		Module1.Insert(c, pos, s);
		return c;
	}

	internal unsafe static int ReplaceChars(CStringEx* c, sbyte chOld, sbyte chNew)
	{
		return Module1.Replace((StringBase*)c, chOld, chNew);
	}

	internal unsafe static int ReplaceSubstrings(CStringEx* c, sbyte* lpszOld, sbyte* lpszNew)
	{
		return Module1.Replace((StringBase*)c, lpszOld, lpszNew);
	}

	internal unsafe static int FindChar(CStringEx* c, sbyte ch, int startpos)
	{
		return Module1.Find((StringBase*)c, ch, startpos);
	}

	internal unsafe static int FindSubstring(CStringEx* c, sbyte* lpszSub, int startpos)
	{
		return Module1.Find((StringBase*)c, lpszSub, startpos);
	}

	/// <summary>
	/// Searches for the lower and upper forms separately and returns the earlier hit, or a negative
	/// value when neither is found.
	/// </summary>
	internal unsafe static int FindCharIgnoreCase(CStringEx* c, sbyte ch, int startpos)
	{
		int num2;
		int num = Module1.FindChar(c, (sbyte)Module1.tolower((int)ch), startpos);
		num2 = Module1.FindChar(c, (sbyte)Module1.toupper((int)ch), startpos);
		int result;
		if (num < 0)
		{
			result = num2;
		}
		else if (num2 < 0 || num < num2)
		{
			result = num;
		}
		else
		{
			result = num2;
		}
		return result;
	}

	/// <summary>
	/// Replaces the first match, or every match when bGlobal is nonzero, and returns the count.
	/// Each search resumes just past the inserted text, so a replacement containing lpszSub is not
	/// matched again. Example: "aa", "a" to "ba": hit at 0 gives "baa", resume at 2 gives "baba",
	/// count 2.
	/// </summary>
	internal unsafe static int ReplaceSubstringCount(CStringEx* c, sbyte* lpszSub, sbyte* lpszReplaceWith, int bGlobal)
	{
		int num4;
		sbyte* value;
		int num = 0;
		int num3;
		int length = Module1.lstrlenA(lpszSub);
		num3 = Module1.lstrlenA(lpszReplaceWith);
		sbyte* ptr = Module1.GetBuffer((StringBuffer*)c, Module1.GetLength((StringBuffer*)c));
		value = Module1.strstr(ptr, lpszSub);
		if (value != null)
		{
			do
			{
				num4 = (int)((long)value - (long)ptr);
				Module1.ReplaceRange(c, num4, length, lpszReplaceWith);
				num++;
				if (bGlobal == 0)
				{
					break;
				}
				ptr = Module1.GetBuffer((StringBuffer*)c, Module1.GetLength((StringBuffer*)c));
				value = Module1.strstr((sbyte*)((long)ptr + (long)num3 + (long)num4), lpszSub);
			}
			while (value != null);
		}
		return num;
	}

	/// <summary>
	/// ASCII title case in place: a letter at the start or after a space, '-', apostrophe or '.' is
	/// uppercased, and other letters are lowercased. Example: "mary o'neil-mcdonald's" ends as
	/// "Mary O'Neil-McDonald's".
	/// </summary>
	internal unsafe static void CapitalizeWords(CStringEx* c)
	{
		sbyte* ptr = Module1.GetBuffer((StringBuffer*)c, Module1.GetLength((StringBuffer*)c) + 1);
		sbyte* ptr2 = ptr;
		if (*ptr != 0)
		{
			do
			{
			}
			while (*(ptr2 += 1) != 0);
		}
		int num = (int)((long)ptr2 - (long)ptr);
		bool flag = true;
		int num2 = 0;
		if (0 < num)
		{
			do
			{
				sbyte* ptr4 = (sbyte*)((long)ptr + (long)num2);
				if (Module1.IsLetter(c, *ptr4) != 0)
				{
					if (flag)
					{
						*ptr4 = Module1.ToUpperLetter(c, *ptr4);
					}
					else
					{
						*ptr4 = Module1.ToLowerLetter(c, *ptr4);
					}
				}
				sbyte b = *(sbyte*)((long)ptr + (long)num2);
				if (b != 32 && b != 45 && b != 39 && b != 46)
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				num2++;
			}
			while (num2 < num);
		}
		// Uppercases the letter after "Mc"; stopping at num - 2 keeps i + 2 inside the string.
		int i = 0;
		int num3 = num - 2;
		if (0 < num3)
		{
			do
			{
				if (*(sbyte*)((long)i + (long)ptr) == 77 && *(sbyte*)((long)ptr + (long)i + 1L) == 99)
				{
					*(sbyte*)((long)ptr + (long)i + 2L) = Module1.ToUpperLetter(c, *(sbyte*)((long)ptr + (long)i + 2L));
				}
				i++;
			}
			while (i < num3);
		}
		// Lowers S or T after an apostrophe, so "It'S" becomes "It's" while "O'Brien" keeps its
		// capital.
		int j = 0;
		int num4 = num - 1;
		if (0 < num4)
		{
			do
			{
				sbyte b = *(sbyte*)((long)j + (long)ptr);
				if (b == 39 && *(sbyte*)((long)ptr + (long)j + 1L) == 83)
				{
					*(sbyte*)((long)ptr + (long)j + 1L) = 115;
				}
				if (b == 39 && *(sbyte*)((long)ptr + (long)j + 1L) == 84)
				{
					*(sbyte*)((long)ptr + (long)j + 1L) = 116;
				}
				j++;
			}
			while (j < num4);
		}
		// The buffer was edited through a raw pointer, so ReleaseBuffer is called with -1 once all
		// passes are done.
		Module1.ReleaseBuffer((StringBuffer*)c, -1);
		return;
	}

	internal unsafe static int IsLetter(CStringEx* c, sbyte p)
	{
		int result;
		if (Module1.IsUpperCaseLetter(c, p) == 0 && Module1.IsLowerCaseLetter(c, p) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static sbyte ToLowerLetter(CStringEx* c, sbyte p)
	{
		sbyte result;
		// (byte)(p + 191) falls in 0..25 only for 65..90, 'A' to 'Z', so one unsigned compare
		// tests the range; 65 becomes 97. The CStringEx argument is never read.
		if ((byte)(p + 191) <= 25)
		{
			result = (sbyte)(p + 32);
		}
		else
		{
			result = p;
		}
		return result;
	}

	internal unsafe static sbyte ToUpperLetter(CStringEx* c, sbyte p)
	{
		sbyte result;
		// The same range test with 159 accepts only 97..122, 'a' to 'z'.
		if ((byte)(p + 159) <= 25)
		{
			result = (sbyte)(p - 32);
		}
		else
		{
			result = p;
		}
		return result;
	}

	internal unsafe static int IsUpperCaseLetter(CStringEx* c, sbyte p)
	{
		int result;
		if ((byte)(p + 191) > 25)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int IsLowerCaseLetter(CStringEx* c, sbyte p)
	{
		int result;
		if ((byte)(p + 159) > 25)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// True when every char is a digit, allowing at most one '.'. An empty string or "." alone
	/// yields true, and "1.2.3" fails at the second dot.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsValidDecimal(CStringEx* c)
	{
		int num2;
		bool flag = true;
		bool flag2 = false;
		int num = Module1.GetLength((StringBuffer*)c);
		int i = 0;
		while (i < num)
		{
			sbyte b = Module1.GetAt((StringBuffer*)c, i);
			if ((b != 46 || flag2) && (b < 48 || b > 57))
			{
				flag = false;
			}
			if (!flag2)
			{
				if (b == 46)
				{
					num2 = 1;
				}
				else
				{
					num2 = 0;
				}
				flag2 = (num2 != 0);
			}
			i++;
			if (!flag)
			{
				break;
			}
		}
		return flag;
	}

	internal unsafe static void FreeBstr(CComBSTR* c)
	{
		// Frees the BSTR read from the CComBSTR's first four bytes, leaving that field unchanged.
		Module1.SysFreeString(*(int*)c);
		return;
	}

	/// <summary>
	/// Returns the index of the first non-alphanumeric char, or -11 when the string is empty or
	/// alphanumeric to its end. Example: "ab!" gives 2 and "abc" gives -11.
	/// </summary>
	internal unsafe static int IsAlphaNumeric(sbyte* TestString)
	{
		sbyte b = *TestString;
		int num = 0;
		if (0 == b)
		{
			return -11;
		}
		while (Module1.isalnum((int)b) != 0)
		{
			num++;
			b = TestString[num];
			if (0 == b)
			{
				return -11;
			}
		}
		return num;
	}

	/// <summary>
	/// Depth-first search. When the ID is found in a submenu, the level holding that submenu clears
	/// menuItemFound, stores its own menu in pPopupParent and returns the submenu's position, and
	/// outer levels pass that value up unchanged. An ID in the top menu returns its own position and
	/// leaves pPopupParent unwritten; -1 means not found.
	/// </summary>
	internal unsafe static int FindPopupMenu(CMenu* pMenu, CMenu** pPopupParent, int menuID)
	{
		int menuItemCount = Module1.GetMenuItemCount(*(int*)((long)pMenu + 4L));
		for (int i = 0; i < menuItemCount; i++)
		{
			int menuItemID = (int)Module1.GetMenuItemID(*(int*)((long)pMenu + 4L), i);
			if (menuItemID == menuID)
			{
				Module1.menuItemFound = true;
				return i;
			}
			// GetMenuItemID gives -1 for a popup item, so only popups are searched recursively.
			if (menuItemID < 0)
			{
				int num = Module1.FindPopupMenu(Module1.MenuFromHandle(Module1.GetSubMenu(*(int*)((long)pMenu + 4L), i)), pPopupParent, menuID);
				if (num >= 0)
				{
					if (Module1.menuItemFound)
					{
						Module1.menuItemFound = false;
						*(int*)pPopupParent = (int)pMenu;
						return i;
					}
					return num;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Grays command items by ID with flag 1 (MF_GRAYED) and recurses into submenus instead of
	/// graying their popup entries.
	/// </summary>
	internal unsafe static void DisableMenu(CMenu* inpMenu)
	{
		uint num = (uint)Module1.GetMenuItemCount(*(int*)((long)inpMenu + 4L));
		uint num2 = 0u;
		if (0u < num)
		{
			do
			{
				CMenu* ptr = Module1.MenuFromHandle(Module1.GetSubMenu(*(int*)((long)inpMenu + 4L), (int)num2));
				if (0 != (long)ptr)
				{
					Module1.DisableMenu(ptr);
				}
				else
				{
					uint menuItemID = Module1.GetMenuItemID(*(int*)((long)inpMenu + 4L), (int)num2);
					Module1.EnableMenuItem(*(int*)((long)inpMenu + 4L), menuItemID, 1u);
				}
				num2 += 1u;
			}
			while (num2 < num);
		}
		return;
	}

	internal unsafe static int ShowMessageBox(CWnd* c, sbyte* lpszText, sbyte* lpszCaption, uint nType)
	{
		return Module1.MessageBox(c, lpszText, lpszCaption, nType);
	}

	internal unsafe static int ZipPassword(sbyte* c, int p, sbyte* s, sbyte* t)
	{
		// Returns 1 without touching any buffer.
		return 1;
	}

	internal unsafe static int ZipComment(sbyte* inszBuf)
	{
		*inszBuf = 0;
		return 1;
	}

	internal unsafe static int UnzipGetReplaceDlgRetVal(sbyte* c)
	{
		return 1;
	}

	internal unsafe static int UnzipPassword(sbyte* c, int p, sbyte* s, sbyte* t)
	{
		return 1;
	}

	internal unsafe static void UnzipReceiveDllMessage(uint c, uint p, uint s, uint t, uint @as, uint by, uint ch, uint @do, sbyte ex, sbyte* hr, sbyte* @if, uint @in, sbyte @is)
	{
		return;
	}

	internal unsafe static CZip.EncryptionTypes GetZipEncryptionType(sbyte* inZipFile)
	{
		int result;
		// A true result from bhr maps to enum value 2, and false maps to 0.
		if (Module1.bhr(inZipFile))
		{
			result = 2;
		}
		else
		{
			result = 0;
		}
		return (CZip.EncryptionTypes)result;
	}
#endregion
}
