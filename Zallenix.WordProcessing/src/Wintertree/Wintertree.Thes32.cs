namespace Wintertree
{
	using System;
	using System.Text;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ThesaurusEngine interface, defines the component for the Wintertree Thesaurus Engine.
	/// </summary>
	public class ThesaurusEngine
	{
		//
		// Constants
		//

		private const int MAX_PATH = 260;

		/// <summary>Maximum characters in a category name (not including terminating '\0')</summary> 
		public const int WTHES_MAX_CAT_NAME_LEN = 511;

		/// <summary>Maximum characters in a category name (including terminating '\0')</summary> 
		public const int WTHES_MAX_CAT_NAME_SZ =	512;

		/// <summary>Maximum characters in a term (not including terminating '\0')</summary> 
		public const int WTHES_MAX_TERM_LEN =		127;

		/// <summary>Maximum characters in a term (including terminating '\0')</summary> 
		public const int WTHES_MAX_TERM_SZ =			128;

		/// <summary>There is not enough memory to perform the requested function</summary>
		public const int WTHES_OUT_OF_MEMORY_ERR =	-2;

		/// <summary>There is no session with the session id passed as parameter</summary>
		public const int WTHES_BAD_SESSION_ID_ERR =  -3;

		/// <summary>The thesaurus already exists</summary>
		public const int WTHES_THES_EXISTS_ERR =	-5;

		/// <summary>The function failed to create the thesaurus binary file</summary>
		public const int WTHES_FILE_CREATION_ERR =	-6;

		/// <summary>There is no thesaurus with the given id</summary>
		public const int WTHES_BAD_THES_ID_ERR =	-7;

		/// <summary>Attempt to write into a thesaurus that was opened as a read only thesaurus</summary>
		public const int WTHES_READ_ONLY_THES_ERR =	-8;

		/// <summary>
		/// The thesaurus engine functions must be called in the appropriate sequence. For example, you 
		/// may not read from a thesaurus that you did not open.
		/// </summary>
		public const int WTHES_FN_SEQUENCE_ERR =	-9;

		/// <summary>Unable to open the specified file</summary>
		public const int WTHES_FILE_OPEN_ERR = -10;

		/// <summary>Error occurred writing a thesaurus file</summary>
		public const int WTHES_FILE_WRITE_ERR = -11;

		/// <summary>Error occurred renaming a thesaurus file</summary>
		public const int WTHES_FILE_RENAME_ERR = -12;

		/// <summary>Error occurred reading a thesaurus file</summary>
		public const int WTHES_FILE_READ_ERR = -13;

		/// <summary>Invalid thesaurus version number</summary>
		public const int WTHES_THES_VERSION_ERR = -14;

		/// <summary>No category found in the thesaurus with the given name or id number</summary>
		public const int WTHES_UNKNOWN_CAT_ERR = -17;

		/// <summary>No term found in the thesaurus with the given name or id number</summary>
		public const int WTHES_UNKNOWN_TERM_ERR = -18;

		/// <summary>
		/// Unsupported action. The thesaurus loaded by the engine utility is not a 
		/// "user-defined" thesaurus and does not support the requested functionality 
		/// (e.g. WTHES_AddTerm)
		/// </summary>
		public const int WTHES_UNSUPPORTED_ACTION_ERR = -19;

		/// <summary>
		/// Invalid category name. Probably, the category name exceeds WTHES_MAX_CAT_NAME_LEN
		/// characters in length. 
		/// </summary>
		public const int WTHES_BAD_CAT_NAME_ERR = -20;

		/// <summary>
		/// Invalid word. Probably, the supplied word exceeds WTHES_MAX_TERM_LEN
		/// characters in length. 
		/// </summary>
		public const int WTHES_BAD_TERM_ERR = -21;

		/// <summary>File not in the correct format</summary>
		public const int WTHES_FILE_FORMAT_ERR = -22;

		/// <summary>
		/// Data being returned is that of a large buffer and as such needs to be allocated as such. 
		/// You need to determine the size of the return buffer (usually by calling the function twice, 
		/// or in some instances a separate size-determining function may be available). The buffer 
		/// passed in for the return data is not large enough to hold all the data. Increase the buffer 
		/// sizes (at least the ones that this error was returned for - it could have been returned for 
		/// more than one) and call the function again. In some cases data has been returned, though 
		/// truncated, and in other cases nothing has been returned. The DLL should never overwrite the buffer.
		/// </summary>
		public const int WTHES_BUFFER_TOO_SMALL_ERR = -23;

		/// <summary>Internal use only</summary>
		public const int WTHES_BUSY_ERR = -1000;


		//
		// External methods
		//

		[DllImport("wthes432.dll")] private static extern int WTHES_AddTerm(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] string cat, [MarshalAs(UnmanagedType.LPStr)] string term);
		/// <summary>
		/// Every native call takes the session id returned by OpenSession. Once the session is
		/// closed, that id is no longer valid (WTHES_BAD_SESSION_ID_ERR).
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_CloseSession(short sid);
		[DllImport("wthes432.dll")] private static extern int WTHES_CloseThesaurus(short sid, short thesId);
		[DllImport("wthes432.dll")] private static extern int WTHES_CompileAbort(short sid);
		[DllImport("wthes432.dll")] private static extern int WTHES_CompileEnd(short sid);
		[DllImport("wthes432.dll")] private static extern int WTHES_CompileFile(short sid, [MarshalAs(UnmanagedType.LPStr)] string fileName);
		/// <summary>
		/// Compilation is a sequence on one session: CompileInit, then any number of CompileFile
		/// calls, then CompileEnd or CompileAbort. Calling these out of order yields
		/// WTHES_FN_SEQUENCE_ERR.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_CompileInit(short sid, [MarshalAs(UnmanagedType.LPStr)] string thesFileName);
		/// <summary>
		/// Returns a short thesaurus id that the per-thesaurus calls (AddTerm, DelTerm, Read*,
		/// CloseThesaurus) take as thesId.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern short WTHES_CreateThesaurus(short sid, [MarshalAs(UnmanagedType.LPStr)] string fileName);
		/// <summary>
		/// Editing calls apply only to user-defined thesauri. Other thesauri return
		/// WTHES_UNSUPPORTED_ACTION_ERR.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_DelTerm(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] string cat, [MarshalAs(UnmanagedType.LPStr)] string term);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetCategoryAntonym(short sid, [MarshalAs(UnmanagedType.LPStr)] string cat, [MarshalAs(UnmanagedType.LPStr)] StringBuilder ant, int antSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetFirstCategory(short sid, [MarshalAs(UnmanagedType.LPStr)] string kw, [MarshalAs(UnmanagedType.LPStr)] StringBuilder cat, int catSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetFirstSuggestion(short sid, [MarshalAs(UnmanagedType.LPStr)] string term, [MarshalAs(UnmanagedType.LPStr)] StringBuilder suggestion, int suggSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetFirstTerm(short sid, [MarshalAs(UnmanagedType.LPStr)] string cat, [MarshalAs(UnmanagedType.LPStr)] StringBuilder term, int termSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetNextCategory(short sid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder cat, int catSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetNextSuggestion(short sid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder suggestion, int suggSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetNextTerm(short sid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder term, int termSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_GetThesaurusFileName(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, int fileNameSz);
		/// <summary>
		/// Also yields a short thesaurus id. A thesaurus opened read-only rejects writes with
		/// WTHES_READ_ONLY_THES_ERR.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern short WTHES_OpenThesaurus(short sid, [MarshalAs(UnmanagedType.LPStr)] string fileName);
		[DllImport("wthes432.dll")] private static extern short WTHES_OpenSession();
		[DllImport("wthes432.dll")] private static extern int WTHES_ReadCategoryAntonym(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] string catName, [MarshalAs(UnmanagedType.LPStr)] StringBuilder antName, int antNameSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_ReadFirstCategoryName(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] StringBuilder catName, int catNameSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_ReadFirstCategoryTerm(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] string catName, [MarshalAs(UnmanagedType.LPStr)] StringBuilder term, int termSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_ReadNextCategoryName(short sid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder catName, int catNameSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_ReadNextCategoryTerm(short sid, [MarshalAs(UnmanagedType.LPStr)] StringBuilder term, int termSz);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetCategoryAntonym(short sid, short thesId, [MarshalAs(UnmanagedType.LPStr)] string cat, [MarshalAs(UnmanagedType.LPStr)] string ant);
		/// <summary>
		/// Declared void, so a failure to open the log file is not reported back.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern void WTHES_SetLogFile([MarshalAs(UnmanagedType.LPStr)] string logFile);
		[DllImport("wthes432.dll")] private static extern void WTHES_Version([MarshalAs(UnmanagedType.LPStr)] StringBuilder verStr, int verStrSz);

		/// <summary>
		/// Shows the library's own modal editing dialog owned by parentWin, a native window handle
		/// such as Control.Handle.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_EditUserThesaurusDialog(IntPtr parentWin, [MarshalAs(UnmanagedType.LPStr)] string userThesFileName);
		/// <summary>
		/// The getters below write through ref or into a caller buffer and return nothing, so they
		/// report no error codes.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern void WTHES_GetHelpBtnVisible(ref short visible);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetHelpFile([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, int fileNameSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetIncludeAntonyms(ref short includeAntonyms);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetIniFile([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileName, int fileNameSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetKeyTerm([MarshalAs(UnmanagedType.LPStr)] StringBuilder keyTerm, int keyTermSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetMainThesFiles([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileList, int fileListSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetMainThesPath([MarshalAs(UnmanagedType.LPStr)] StringBuilder path, int pathSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetRegTreeName([MarshalAs(UnmanagedType.LPStr)] StringBuilder regTree, int regTreeSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetSelectedTerm([MarshalAs(UnmanagedType.LPStr)] StringBuilder selTerm, int selTermSz);
		/// <summary>
		/// Returns the session id the dialogs use, which differs from ids obtained through
		/// OpenSession.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern short WTHES_GetSid();
		[DllImport("wthes432.dll")] private static extern void WTHES_GetUserThesFiles([MarshalAs(UnmanagedType.LPStr)] StringBuilder fileList, int fileListSz);
		[DllImport("wthes432.dll")] private static extern void WTHES_GetUserThesPath([MarshalAs(UnmanagedType.LPStr)] StringBuilder path, int pathSz);
		/// <summary>
		/// Flags are passed as short values, matching the native 16-bit parameter.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_SetHelpBtnVisible(short visible);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetHelpFile([MarshalAs(UnmanagedType.LPStr)] string fileName);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetIncludeAntonyms(short includeAntonyms);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetIniFile([MarshalAs(UnmanagedType.LPStr)] string fileName);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetKey(long key);
		[DllImport("wthes432.dll")] private static extern void WTHES_SetKeyTerm([MarshalAs(UnmanagedType.LPStr)] string keyTerm);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetMainThesFiles([MarshalAs(UnmanagedType.LPStr)] string fileList);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetMainThesPath([MarshalAs(UnmanagedType.LPStr)] string path);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetRegTreeName([MarshalAs(UnmanagedType.LPStr)] string regTree);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetUserThesFiles([MarshalAs(UnmanagedType.LPStr)] string fileList);
		[DllImport("wthes432.dll")] private static extern int WTHES_SetUserThesPath([MarshalAs(UnmanagedType.LPStr)] string path);
		/// <summary>
		/// Shows the library's lookup dialog owned by parentWin. The chosen result can afterwards
		/// be read with GetSelectedTerm.
		/// </summary>
		[DllImport("wthes432.dll")] private static extern int WTHES_ThesaurusDialog(IntPtr parentWin);

		//
		// Methods
		//

		public static int AddTerm(short sid, short thesId, string cat, string term)
		{ return WTHES_AddTerm(sid, thesId, cat, term); }

		public static int CloseSession(short sid)
		{ return WTHES_CloseSession(sid); }

		public static int CloseThesaurus(short sid, short thesId)
		{ return WTHES_CloseThesaurus(sid, thesId); }

		public static int CompileAbort(short sid)
		{ return WTHES_CompileAbort(sid); }

		public static int CompileEnd(short sid)
		{ return WTHES_CompileEnd(sid); }

		public static int CompileFile(short sid, string fileName)
		{ return WTHES_CompileFile(sid, fileName); }

		public static int CompileInit(short sid, string thesFileName)
		{ return WTHES_CompileInit(sid, thesFileName); }

		public static short CreateThesaurus(short sid, string fileName)
		{ return WTHES_CreateThesaurus(sid, fileName); }

		public static int DelTerm(short sid, short thesId, string cat, string term)
		{ return WTHES_DelTerm(sid, thesId, cat, term); }

		/// <summary>
		/// Fills ant with the antonym of cat for the session's lookup, sized for one term of up to
		/// WTHES_MAX_TERM_LEN characters plus the terminator. Returns the native status code
		/// unchanged, which callers compare against the WTHES_*_ERR constants.
		/// </summary>
		public static int GetCategoryAntonym(short sid, string cat, ref StringBuilder ant)
		{ 
			// EnsureCapacity may reserve more than asked for, so the actual Capacity is passed as
			// the size. This keeps the size argument matching the buffer the marshaller allocates
			// for the StringBuilder. Every buffer-returning wrapper below follows the same
			// pattern.
			ant.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_GetCategoryAntonym(sid, cat, ant, ant.Capacity);
		}

		/// <summary>
		/// Starts a category enumeration for keyword kw on this session. GetNextCategory continues
		/// from this call, so it must come first on the same sid.
		/// </summary>
		public static int GetFirstCategory(short sid, string kw, ref StringBuilder cat)
		{
			// Category names can be up to WTHES_MAX_CAT_NAME_LEN characters. Reserving
			// WTHES_MAX_CAT_NAME_SZ (512) leaves room for the terminating '\0'.
			cat.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			return WTHES_GetFirstCategory(sid, kw, cat, cat.Capacity);
		}

		/// <summary>
		/// Suggestions are terms, so the buffer is WTHES_MAX_TERM_SZ (128) to hold 127 characters
		/// plus the terminator. GetNextSuggestion continues from this call.
		/// </summary>
		public static int GetFirstSuggestion(short sid, string term, ref StringBuilder suggestion)
		{ 
			suggestion.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_GetFirstSuggestion(sid, term, suggestion, suggestion.Capacity);
		}

		/// <summary>
		/// Begins iterating the terms of cat. GetNextTerm reads the following ones on the same
		/// session.
		/// </summary>
		public static int GetFirstTerm(short sid, string cat, ref StringBuilder term)
		{ 
			term.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_GetFirstTerm(sid, cat, term, term.Capacity);
		}

		/// <summary>
		/// Continues the enumeration started by GetFirstCategory on the same sid. Calling it before
		/// GetFirstCategory is a sequencing error (WTHES_FN_SEQUENCE_ERR).
		/// </summary>
		public static int GetNextCategory(short sid, ref StringBuilder cat)
		{
			cat.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			return WTHES_GetNextCategory(sid, cat, cat.Capacity);
		}

		public static int GetNextSuggestion(short sid, ref StringBuilder suggestion)
		{ 
			suggestion.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_GetNextSuggestion(sid, suggestion, suggestion.Capacity);
		}

		public static int GetNextTerm(short sid, ref StringBuilder term)
		{ 
			term.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_GetNextTerm(sid, term, term.Capacity);
		}

		public static int GetThesaurusFileName(short sid, short thesId, ref StringBuilder fileName)
		{ 
			// File names are sized to MAX_PATH (260), the Windows path limit including the
			// terminator.
			fileName.EnsureCapacity(MAX_PATH);
			return WTHES_GetThesaurusFileName(sid, thesId, fileName, fileName.Capacity);
		}

		/// <summary>
		/// Returns the native short id or status directly; no exception is thrown on failure.
		/// </summary>
		public static short OpenThesaurus(short sid, string fileName)
		{ return WTHES_OpenThesaurus(sid, fileName); }

		/// <summary>
		/// Call this before any other session-based wrapper. The returned id must eventually be
		/// released with CloseSession.
		/// </summary>
		public static short OpenSession()
		{ return WTHES_OpenSession(); }

		/// <summary>
		/// The antonym here is read back as a category name, so the buffer is sized to
		/// WTHES_MAX_CAT_NAME_SZ rather than to a term size.
		/// </summary>
		public static int ReadCategoryAntonym(short sid, short thesId, string catName, ref StringBuilder antName)
		{ 
			antName.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			return WTHES_ReadCategoryAntonym(sid, thesId, catName, antName, antName.Capacity);
		}

		/// <summary>
		/// Walks the category names stored in one opened thesaurus (thesId), not the session-wide
		/// lookup. ReadNextCategoryName continues this walk and takes only the session id, so the
		/// walk state is kept per session.
		/// </summary>
		public static int ReadFirstCategoryName(short sid, short thesId, ref StringBuilder catName)
		{ 
			catName.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			return WTHES_ReadFirstCategoryName(sid, thesId, catName, catName.Capacity);
		}

		/// <summary>
		/// Starts reading the terms of catName in thesaurus thesId. ReadNextCategoryTerm continues
		/// from here.
		/// </summary>
		public static int ReadFirstCategoryTerm(short sid, short thesId, string catName, ref StringBuilder term)
		{ 
			term.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_ReadFirstCategoryTerm(sid, thesId, catName, term, term.Capacity);
		}

		public static int ReadNextCategoryName(short sid, ref StringBuilder catName)
		{ 
			catName.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			return WTHES_ReadNextCategoryName(sid, catName, catName.Capacity);
		}

		public static int ReadNextCategoryTerm(short sid, ref StringBuilder term)
		{ 
			term.EnsureCapacity(WTHES_MAX_TERM_SZ);
			return WTHES_ReadNextCategoryTerm(sid, term, term.Capacity);
		}

		public static int SetCategoryAntonym(short sid, short thesId, string cat, string ant)
		{ return WTHES_SetCategoryAntonym(sid, thesId, cat, ant); }

		public static void SetLogFile(string logFile)
		{ WTHES_SetLogFile(logFile); }

		public static void Version(ref StringBuilder verStr)
		{ 
			verStr.EnsureCapacity(WTHES_MAX_TERM_SZ);
			// The version text is read into a buffer of WTHES_MAX_TERM_SZ characters.
			WTHES_Version(verStr, verStr.Capacity);
		}

		public static int EditUserThesaurusDialog(IntPtr parentWin, string userThesFileName)
		{ return WTHES_EditUserThesaurusDialog(parentWin, userThesFileName); }

		public static void GetHelpBtnVisible(ref short visible)
		{ WTHES_GetHelpBtnVisible(ref visible); }
		
		public static void GetHelpFile(ref StringBuilder fileName)
		{ 
			fileName.EnsureCapacity(MAX_PATH);
			WTHES_GetHelpFile(fileName, fileName.Capacity);
		}

		public static void GetIncludeAntonyms(ref short includeAntonyms)
		{ WTHES_GetIncludeAntonyms(ref includeAntonyms); }

		public static void GetIniFile(ref StringBuilder fileName)
		{ 
			fileName.EnsureCapacity(MAX_PATH);
			WTHES_GetIniFile(fileName, fileName.Capacity);
		}

		public static void GetKeyTerm(ref StringBuilder keyTerm)
		{ 
			keyTerm.EnsureCapacity(WTHES_MAX_TERM_SZ);
			WTHES_GetKeyTerm(keyTerm, keyTerm.Capacity);
		}

		public static void GetMainThesFiles(ref StringBuilder fileList)
		{ 
			// The file list shares the 512-character category-name size. A longer list does not
			// fit, and the native status is not returned here.
			fileList.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			WTHES_GetMainThesFiles(fileList, fileList.Capacity);
		}

		public static void GetMainThesPath(ref StringBuilder path)
		{ 
			path.EnsureCapacity(MAX_PATH);
			WTHES_GetMainThesPath(path, path.Capacity);
		}

		public static void GetRegTreeName(ref StringBuilder regTree)
		{ 
			// Sized like a category name (512). This native function has no return value, so a
			// buffer that is too small goes unreported.
			regTree.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			WTHES_GetRegTreeName(regTree, regTree.Capacity);
		}

		public static void GetSelectedTerm(ref StringBuilder selTerm)
		{ 
			selTerm.EnsureCapacity(WTHES_MAX_TERM_SZ);
			WTHES_GetSelectedTerm(selTerm, selTerm.Capacity);
		}

		public static short GetSid()
		{ return WTHES_GetSid(); }

		public static void GetUserThesFiles(ref StringBuilder fileList)
		{ 
			fileList.EnsureCapacity(WTHES_MAX_CAT_NAME_SZ);
			WTHES_GetUserThesFiles(fileList, fileList.Capacity);
		}

		public static void GetUserThesPath(ref StringBuilder path)
		{ 
			path.EnsureCapacity(MAX_PATH);
			WTHES_GetUserThesPath(path, path.Capacity);
		}

		public static int SetHelpBtnVisible(short visible)
		{ return WTHES_SetHelpBtnVisible(visible); }

		public static int SetHelpFile(string fileName)
		{ return WTHES_SetHelpFile(fileName); }

		public static int SetIncludeAntonyms(short includeAntonyms)
		{ return WTHES_SetIncludeAntonyms(includeAntonyms); }

		public static int SetIniFile(string fileName)
		{ return WTHES_SetIniFile(fileName); }

		public static int SetKey(long key)
		{ return WTHES_SetKey(key); }

		public static void SetKeyTerm(string keyTerm)
		{ WTHES_SetKeyTerm(keyTerm); }

		public static int SetMainThesFiles(string fileList)
		{ return WTHES_SetMainThesFiles(fileList); }

		public static int SetMainThesPath(string path)
		{ return WTHES_SetMainThesPath(path); }

		public static int SetRegTreeName(string regTree)
		{ return WTHES_SetRegTreeName(regTree); }

		public static int SetUserThesFiles(string fileList)
		{ return WTHES_SetUserThesFiles(fileList); }

		public static int SetUserThesPath(string path)
		{ return WTHES_SetUserThesPath(path); }
		
		/// <summary>
		/// Blocks until the user closes the dialog and returns the library's result code.
		/// </summary>
		public static int ThesaurusDialog(IntPtr parentWin)
		{ 
			return WTHES_ThesaurusDialog(parentWin);
		}
	}
}
