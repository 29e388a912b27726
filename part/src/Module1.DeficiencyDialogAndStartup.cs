/*
 * Backs a native deficiency dialog and the module's managed startup and shutdown. The dialog code
 * binds controls at fixed offsets, builds ten-string records, and tears down a tree control whose
 * items may each own a record that is destroyed and freed before the item itself is deleted.
 * Startup takes a module reference in InitializeLanguageSupport and keeps a failure message for
 * the current stage in a GCHandle slot. OnAppDomainUnload or ReportUnloadException gives that
 * reference back and runs bvr once the count reaches zero. A counted lock object and two 32-entry
 * exit lists support the exit-callback setup.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// Reads the single byte at offset 9 of the survey object; any nonzero value counts as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSurveyFlagSet(CSurveyRS* survey)
	{
		return *(sbyte*)((int)survey + 9) != 0;
	}

	/// <summary>
	/// Reads the single byte at offset 2144 of the dialog; any nonzero value counts as set.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDeficiencyFlagSet(CDeficiencyDlg* dialog)
	{
		return *(sbyte*)((int)dialog + 2144) != 0;
	}

	/// <summary>
	/// Deletes Item and its whole subtree depth first: every child is handled by a recursive call
	/// before Item's own record is destroyed and freed and Item is removed from the control.
	/// </summary>
	internal unsafe static void DeleteTreeItemRecursive(CDeficiencyDlg* dialog, CTreeCtrl* Tree, _TREEITEM* Item)
	{
		if (ItemHasChildren(Tree, Item) != 0)
		{
			// The control's window handle sits at offset 32 of the tree wrapper and is read again
			// before every message instead of being kept across the loop.
			int* treeHandle = *(int**)((int)Tree + 32);
			_TREEITEM* child = SendMessageA((HWND__*)treeHandle, 4362u, 4u, Item);
			if (child != null)
			{
				do
				{
					// Each recursive call removes child from the control, so repeating the same
					// query against Item yields the next remaining child until it returns null and
					// the loop ends.
					DeleteTreeItemRecursive(dialog, Tree, child);
					treeHandle = *(int**)((int)Tree + 32);
					child = SendMessageA((HWND__*)treeHandle, 4362u, 4u, Item);
				}
				while (child != null);
			}
		}
		// A null record means the item carries no data, and then only the tree item is deleted.
		CDefData* itemData = GetTreeItemData(Tree, (_TREEITEM*)Item);
		if (itemData != null)
		{
			if (IsEmpty((StringView*)((int)itemData + 16)))
			{
				DestroyDefData(itemData);
				delete(itemData);
				SendMessageA(*(int**)((int)Tree + 32), 4353u, 0u, Item);
				return;
			}
			DestroyDefData(itemData);
			delete(itemData);
		}
		SendMessageA(*(int**)((int)Tree + 32), 4353u, 0u, Item);
	}

	/// <summary>
	/// Runs the base dialog exchange first, then binds each control ID to the wrapper object
	/// embedded at a fixed offset in the dialog.
	/// </summary>
	internal unsafe static void ExchangeDeficiencyData(CDeficiencyDlg* dialog, CDataExchange* pDX)
	{
		DoDataExchange((CDialogEx*)dialog, pDX);
		DDX_Control(pDX, 2279, (CWnd*)((int)dialog + 208));
		DDX_Control(pDX, 2224, (CWnd*)((int)dialog + 292));
		DDX_Control(pDX, 2282, (CWnd*)((int)dialog + 404));
		DDX_Control(pDX, 2299, (CWnd*)((int)dialog + 560));
		DDX_Control(pDX, 2297, (CWnd*)((int)dialog + 716));
		DDX_Control(pDX, 2298, (CWnd*)((int)dialog + 872));
		DDX_Control(pDX, 2294, (CWnd*)((int)dialog + 1028));
		DDX_Control(pDX, 2296, (CWnd*)((int)dialog + 1184));
		DDX_Control(pDX, 2300, (CWnd*)((int)dialog + 1340));
		// The string at offset 1496 is exchanged as text, and DDV_MaxChars limits it to at most 4
		// characters when data is saved.
		CDeficiencyDlg* textField = (CDeficiencyDlg*)((int)dialog + 1496);
		DDX_Text(pDX, 2793, (StringValue*)textField);
		DDV_MaxChars(pDX, (StringValue*)textField, 4);
		DDX_Control(pDX, 5256, (CWnd*)((int)dialog + 2060));
		DDX_Control(pDX, 2307, (CWnd*)((int)dialog + 1500));
		DDX_Control(pDX, 2310, (CWnd*)((int)dialog + 1656));
		DDX_Control(pDX, 5239, (CWnd*)((int)dialog + 1812));
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CDeficiencyDlg* dialog)
	{
		return brl();
	}

	/// <summary>
	/// Deletes every top-level item together with its subtree; the byte at offset 1981 stays 0 for
	/// the whole clear and returns to 1 only after the last item is gone.
	/// </summary>
	internal unsafe static void ClearDeficiencyTree(CDeficiencyDlg* dialog)
	{
		CTreeCtrl* tree = (CTreeCtrl*)((int)dialog + 208);
		*(sbyte*)((int)dialog + 1981) = 0;
		_TREEITEM* item = SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
		if (item != null)
		{
			_TREEITEM* nextItem;
			do
			{
				// The next sibling is fetched before item is deleted, because a removed item can
				// no longer be used to find its successor.
				nextItem = SendMessageA(*(int**)((int)tree + 32), 4362u, 1u, item);
				DeleteTreeItemRecursive(dialog, tree, item);
				item = nextItem;
			}
			while (nextItem != null);
		}
		*(sbyte*)((int)dialog + 1981) = 1;
	}

	/// <summary>
	/// Frees the records of the top-level items in the control with ID 2263, then clears the
	/// embedded tree at offset 208 and destroys the semaphore at offset 1992.
	/// </summary>
	internal unsafe static void ResetDeficiencyTree(CDeficiencyDlg* dialog)
	{
		CTreeCtrl* tree = (CTreeCtrl*)GetDlgItem((CWnd*)dialog, 2263);
		_TREEITEM* item = SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
		if (item != null)
		{
			_TREEITEM* nextItem;
			do
			{
				nextItem = SendMessageA(*(int**)((int)tree + 32), 4362u, 1u, item);
				// Only the records are freed at this point; the items themselves stay in the
				// control.
				CDefData* itemData = GetTreeItemData(tree, item);
				if (itemData != null)
				{
					DestroyDefData(itemData);
					delete(itemData);
				}
				item = nextItem;
			}
			while (nextItem != null);
		}
		ClearDeficiencyTree(dialog);
		DestroySemaphore((ZallenixSemaphore.CSemaphore*)((int)dialog + 1992));
	}

	/// <summary>
	/// Tree and semaphore cleanup runs before cmy is called on the dialog base.
	/// </summary>
	internal unsafe static void DestroyDeficiencyDialog(CDeficiencyDlg* dialog)
	{
		ResetDeficiencyTree(dialog);
		cmy((CDialogEx*)dialog);
	}

	/// <summary>
	/// Allocates a 40-byte record of ten four-byte string fields. Each non-null argument is copied
	/// into its field, and a null argument leaves that field as it was after construction and
	/// emptying. Fields follow offsets, not argument order: Tag 0, RegSetID 4, RegClass 8, RegID
	/// 12, UserID 16, TagVers 20, BuildID 24, SS 28, IDRStat 32, SettleStat 36. UserID therefore
	/// lands at offset 16, the field that RemoveItemsForStaff compares with StaffID.
	/// </summary>
	internal unsafe static CDefData* CreateDeficiencyRecord(CDeficiencyDlg* dialog, StringValue* Tag, StringValue* RegSetID, StringValue* UserID, StringValue* RegClass, StringValue* RegID, StringValue* TagVers, StringValue* BuildID, StringValue* SS, StringValue* IDRStat, StringValue* SettleStat)
	{
		CDefData* allocated = (CDefData*)@new(40u);
		CDefData* record;
		if (allocated != null)
		{
			record = ConstructDefData(allocated);
		}
		else
		{
			record = null;
		}
		// Only the five fields at offsets 0 through 16 are emptied here; the fields from offset 20
		// on keep whatever ConstructDefData left in them.
		Empty((StringView*)record);
		Empty((StringView*)((int)record + 4));
		Empty((StringView*)((int)record + 16));
		Empty((StringView*)((int)record + 8));
		Empty((StringView*)((int)record + 12));
		if (Tag != null)
		{
			SetString((StringValue*)record, Tag);
		}
		if (RegSetID != null)
		{
			SetString((StringValue*)((int)record + 4), RegSetID);
		}
		if (UserID != null)
		{
			SetString((StringValue*)((int)record + 16), UserID);
		}
		if (RegClass != null)
		{
			SetString((StringValue*)((int)record + 8), RegClass);
		}
		if (RegID != null)
		{
			SetString((StringValue*)((int)record + 12), RegID);
		}
		if (TagVers != null)
		{
			SetString((StringValue*)((int)record + 20), TagVers);
		}
		if (BuildID != null)
		{
			SetString((StringValue*)((int)record + 24), BuildID);
		}
		if (SS != null)
		{
			SetString((StringValue*)((int)record + 28), SS);
		}
		if (IDRStat != null)
		{
			SetString((StringValue*)((int)record + 32), IDRStat);
		}
		if (SettleStat != null)
		{
			SetString((StringValue*)((int)record + 36), SettleStat);
		}
		return record;
	}

	internal unsafe static void ResetSemaphore(ZallenixSemaphore.CSemaphore* semaphore)
	{
		cbg(semaphore, 0);
	}

	/// <summary>
	/// Walks three levels under the first root: groups, then each group's entries. Every entry
	/// whose string at offset 16 matches StaffID is freed and deleted, and a group left with no
	/// children is freed and deleted as well. Finally the root itself is deleted if it has no
	/// children left.
	/// </summary>
	internal unsafe static void RemoveItemsForStaff(CDeficiencyDlg* dialog, sbyte* StaffID)
	{
		CTreeCtrl* tree = (CTreeCtrl*)((int)dialog + 208);
		_TREEITEM* root = SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
		_TREEITEM* group = SendMessageA(*(int**)((int)tree + 32), 4362u, 4u, root);
		_TREEITEM* entry = SendMessageA(*(int**)((int)tree + 32), 4362u, 4u, group);
		if (group != null)
		{
			while (true)
			{
				// nextGroup is read before any deletion, so the walk can go on even after group
				// has been removed.
				_TREEITEM* nextGroup = SendMessageA(*(int**)((int)tree + 32), 4362u, 1u, group);
				if (entry != null)
				{
					_TREEITEM* nextEntry;
					do
					{
						CDefData* entryData = GetTreeItemData(tree, entry);
						// nextEntry is read before entry may be deleted, because a deleted entry
						// can no longer lead to its sibling.
						nextEntry = SendMessageA(*(int**)((int)tree + 32), 4362u, 1u, entry);
						// CompareString returns 0 on a match; for example, with StaffID "A7", only
						// entries whose offset-16 field is exactly "A7" are removed.
						if (CompareString((StringValue*)((int)entryData + 16), StaffID) == 0)
						{
							CDefData* deletedData = GetTreeItemData(tree, entry);
							if (deletedData != null)
							{
								DestroyDefData(deletedData);
								delete(deletedData);
							}
							SendMessageA(*(int**)((int)tree + 32), 4353u, 0u, entry);
						}
						// The emptiness check runs after every entry, so a group goes away as soon
						// as its last child has been removed.
						if (SendMessageA(*(int**)((int)tree + 32), 4362u, 4u, group) == null)
						{
							CDefData* groupData = GetTreeItemData(tree, group);
							if (groupData != null)
							{
								DestroyDefData(groupData);
								delete(groupData);
							}
							SendMessageA(*(int**)((int)tree + 32), 4353u, 0u, group);
						}
						entry = nextEntry;
					}
					while (nextEntry != null);
				}
				group = nextGroup;
				if (nextGroup == null)
				{
					break;
				}
				// The next group's first entry is read only after the previous group has been
				// fully processed.
				entry = SendMessageA(*(int**)((int)tree + 32), 4362u, 4u, nextGroup);
			}
		}
		SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
		_TREEITEM* firstRoot = SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
		// When pruning has left the root with no children, the root item itself is deleted.
		if (SendMessageA(*(int**)((int)tree + 32), 4362u, 4u, firstRoot) == null)
		{
			_TREEITEM* rootItem = SendMessageA(*(int**)((int)tree + 32), 4362u, 0u, null);
			SendMessageA(*(int**)((int)tree + 32), 4353u, 0u, rootItem);
		}
	}

	/// <summary>
	/// Always sets the result to 0. When the 16-bit field at offset 12 of the notification equals
	/// 46, it sets the byte at offset 2146 and posts a command to the dialog's own window. Because
	/// PostMessageA only queues the command, it is handled after this notification returns.
	/// </summary>
	internal unsafe static void HandleTreeNotify(CDeficiencyDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
	{
		*(int*)pResult = 0;
		if (*(ushort*)((int)pNMHDR + 12) == 46)
		{
			*(sbyte*)((int)dialog + 2146) = 1;
			PostMessageA(*(int**)((int)dialog + 32), 273u, 33128u, null);
		}
	}

	internal unsafe static void InitLetterSectionQuestion(CLetterSectionQuestion* question)
	{
		bxv((CDialogEx*)question);
	}

	internal unsafe static void RegisterExitHandler()
	{
		_atexit_m(&bui);
	}

	internal unsafe static void HandleNotifyDefault(CDeficiencyDlg* dialog, tagNMHDR* pNMHDR, int* pResult)
	{
		*(int*)pResult = 0;
	}

	/// <summary>
	/// Returns true when str1 sorts before str2, comparing str1 against the raw characters of str2;
	/// equal strings give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessThan(StringValue* str1, StringValue* str2)
	{
		return CompareString(str1, (sbyte*)GetString((StringView*)str2)) < 0;
	}

	/// <summary>
	/// uint.MaxValue in either reason field is treated as no value. Returns true when no DllMain
	/// reason is recorded, when a vcclrit reason is recorded, or when the DllMain reason is neither
	/// 0 nor 1. For example, DllMain reason 1 with no vcclrit reason returns false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldSkipNativeInit()
	{
		int hasDllMainReason;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			hasDllMainReason = 0;
		}
		else
		{
			hasDllMainReason = 1;
		}
		if ((byte)hasDllMainReason == 0)
		{
			return true;
		}
		int hasVcclritReason;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			hasVcclritReason = 0;
		}
		else
		{
			hasVcclritReason = 1;
		}
		if ((byte)hasVcclritReason != 0)
		{
			return true;
		}
		int skip;
		if (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u)
		{
			skip = 1;
		}
		else
		{
			skip = 0;
		}
		return (byte)skip != 0;
	}

	internal unsafe static int NoOpExitCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunNativeExit()
	{
		int runExit;
		if ((bux() && !bck) || (buy() && !bcm && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			runExit = 1;
		}
		else
		{
			runExit = 0;
		}
		return (byte)runExit != 0;
	}

	internal static void ResetAppExitState()
	{
		bcc = 0;
	}

	internal static void ResetExitFlag()
	{
		exitStarted = 0;
	}

	internal static void ClearUnloadPending()
	{
		unloadPending = false;
	}

	internal static void ResetPrimaryProgressState()
	{
		bcf = Progress.State.InitialState;
	}

	internal static void ResetSecondaryProgressState()
	{
		bca = Progress.State.InitialState;
	}

	internal static void ResetTertiaryProgressState()
	{
		bci = Progress.State.InitialState;
	}

	internal static void ResetQuaternaryProgressState()
	{
		bbv = Progress.State.InitialState;
	}

	/// <summary>
	/// Puts the default-appdomain failure text into the slot before bva runs, so a load exception
	/// raised after this point reports that text through GetHandleMessage.
	/// </summary>
	internal unsafe static void ReportInitFailure(LanguageSupport* languageSupport)
	{
		SetHandleMessage((NativeHandleSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bva();
	}

	/// <summary>
	/// The slot's text is replaced before registration, so a failure raised during registration is
	/// reported with this stage's message.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadHandlers(LanguageSupport* languageSupport)
	{
		SetHandleMessage((NativeHandleSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		AddDomainUnloadHandler(OnAppDomainUnload);
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback and then clears bck and bcm, which changes what ShouldRunNativeExit
	/// returns next time. Only when bcq is set does it also run _cexit, return native startup to
	/// uninitialized and clear bcq. Always returns 0.
	/// </summary>
	internal unsafe static int RunExitCallbacks(void* cookie)
	{
		_exit_callback();
		bck = false;
		if (bcq)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			bcq = false;
		}
		bcm = false;
		return 0;
	}

	/// <summary>
	/// The exchange on exitStarted makes the body run at most once per domain, even if unload is
	/// raised more than once.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		// Nothing runs while bcc is 0, the value that ResetAppExitState sets.
		if (bcc != 0 && Interlocked.Exchange(ref exitStarted, 1) == 0)
		{
			// The decrement gives back the reference taken in InitializeLanguageSupport; bvr runs
			// only for the last reference, and only after the app exit callback.
			bool isLastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			_app_exit_callback();
			if (isLastReference)
			{
				bvr();
			}
		}
	}

	/// <summary>
	/// Gives back the reference taken by a failed initialization and runs the app exit callback. If
	/// this cleanup throws in turn, the new exception is wrapped together with innerException, the
	/// original load failure.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void ReportUnloadException(LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool isLastReference = Interlocked.Decrement(ref moduleReferenceCount) == 0;
			RunAppExitCallback();
			if (isLastReference)
			{
				bvr();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Sets the generic failure text, takes one module reference, then calls bvo. The increment
	/// sits in the finally block of an empty try inside a constrained region, so incrementing and
	/// recording referenceTaken cannot be separated by an interruption.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void InitializeLanguageSupport(LanguageSupport* languageSupport)
	{
		bool referenceTaken = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleMessage((NativeHandleSlot*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref moduleReferenceCount);
				referenceTaken = true;
			}
			bvo(languageSupport);
		}
		catch (Exception ex)
		{
			// The reference is given back only if it was taken, so a failure before the increment
			// leaves the count unchanged. The exception thrown then carries whatever text is
			// currently in the slot, which later stages may have replaced.
			if (referenceTaken)
			{
				ReportUnloadException(languageSupport, ex);
			}
			ThrowModuleLoadException(GetHandleMessage((NativeHandleSlot*)languageSupport), ex);
		}
		catch
		{
			if (referenceTaken)
			{
				ReportUnloadException(languageSupport, null);
			}
			ThrowModuleLoadException(GetHandleMessage((NativeHandleSlot*)languageSupport), null);
		}
	}

	internal unsafe static LanguageSupport* AllocateLanguageHandle(LanguageSupport* languageSupport)
	{
		CreateHandleSlot((NativeHandleSlot*)languageSupport);
		return languageSupport;
	}

	internal unsafe static void FreeLanguageHandle(LanguageSupport* languageSupport)
	{
		ReleaseHandleSlot((NativeHandleSlot*)languageSupport);
	}

	/// <summary>
	/// Allocates a GCHandle with no target and stores it as a 32-bit integer in the slot's first
	/// four bytes. SetHandleMessage and GetHandleMessage read the handle back from there, and
	/// ReleaseHandleSlot frees it and sets the slot to zero.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* CreateHandleSlot(NativeHandleSlot* slot)
	{
		GCHandle handle = GCHandle.Alloc(null);
		*(int*)slot = ((IntPtr)handle).ToInt32();
		return slot;
	}

	[DebuggerStepThrough]
	internal unsafe static void ReleaseHandleSlot(NativeHandleSlot* slot)
	{
		IntPtr handlePointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Free();
		*(int*)slot = 0;
	}

	[DebuggerStepThrough]
	internal unsafe static NativeHandleSlot* SetHandleMessage(NativeHandleSlot* slot, string t)
	{
		IntPtr handlePointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		handle.Target = t;
		return slot;
	}

	/// <summary>
	/// Casts the handle's target to string, so it returns null while no message has been set since
	/// the slot was created.
	/// </summary>
	internal unsafe static string GetHandleMessage(NativeHandleSlot* slot)
	{
		IntPtr handlePointer = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)handlePointer;
		return (string)handle.Target;
	}

	/// <summary>
	/// Returns the GCHandle itself boxed as a ValueType, not its target, or null when lockHandle is
	/// null.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static ValueType GetCurrentHandleTarget()
	{
		if (lockHandle != null)
		{
			IntPtr handlePointer = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(handlePointer);
		}
		return null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// Creates the lock object on the first call and increments the count on every call.
	/// ReleaseLockCount undoes one increment and clears the object when the count reaches 0. For
	/// example, two calls followed by one release leave the count at 1 and the object in place.
	/// </summary>
	[DebuggerStepThrough]
	internal unsafe static void EnsureLockInitialized()
	{
		if (!HasLockObject())
		{
			object lockObject = new object();
			lockHandle = null;
			SetLockObject(lockObject);
			lockCount = 0;
		}
		lockCount = lockCount + 1;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;
		if (HasLockObject())
		{
			Monitor.Enter(GetLockObject());
			entered = true;
		}
		return entered;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool exited = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			exited = true;
		}
		return exited;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureLockExists()
	{
		EnsureLockInitialized();
		return HasLockObject();
	}

	[DebuggerStepThrough]
	internal static void ReleaseLockCount()
	{
		lockCount = lockCount - 1;
		if (lockCount == 0)
		{
			ClearLockObject();
		}
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool expected = true;
		int initialized = 0;
		if (EnsureLockExists() == expected)
		{
			// 128 bytes holds 32 four-byte entries, which is the capacity set in exitListCapacity.
			// Begin equals end, so the list starts empty. Returns 0 when no lock object could be set
			// up.
			IntPtr exitList = Marshal.AllocHGlobal(128);
			exitListBegin = (delegate*<void>*)_encode_pointer(exitList.ToPointer());
			exitListEnd = exitListBegin;
			exitListCapacity = 32u;
			initialized = 1;
		}
		return initialized;
	}

	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool expected = true;
		if (EnsureLockExists() == expected)
		{
			IntPtr exitList = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(exitList.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		RuntimeMethodHandle runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(void*)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
