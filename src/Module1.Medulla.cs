/*
 * Bridges managed code and a native C++ runtime for one module. Most methods are one-line shims
 * that cast a typed native pointer and forward it to a release routine. Others convert
 * null-terminated strings, COM interface queries, dates and undo memento callbacks, turning null
 * input or managed exceptions into empty strings or failure HRESULTs. The rest handles module load
 * and unload: a GCHandle slot in the support block holds the current failure message, agm counts
 * users so aoo runs only when it drops to zero, and a counted init guard (StateFlags) brackets the
 * setup of the exit-callback lists.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Diagnostics;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// No memory is allocated: the caller-supplied address _Where is returned unchanged, size is
    /// ignored, and the tag only selects this overload.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe void* PlacementNew(ulong size, void* _Where, n.__clr_placement_new_t tag)
    {
    	return _Where;
    }
    /// <summary>
    /// Same as the overload above, selected by the tag type from o instead of n.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe void* PlacementNew(ulong size, void* _Where, o.__clr_placement_new_t tag)
    {
    	return _Where;
    }
/// <summary>
/// Each Release*Handle shim casts the typed pointer to the parameter type of a shared release
/// routine and forwards it. Several handle types share a routine; for example, mr and Joist both go
/// to ReleaseAbortable. The cast is unchecked, so the pointer must really be something that routine
/// can release.
/// </summary>
internal static unsafe void ReleaseMrHandle(melveLia.Medulla.mr* handle) { ReleaseAbortable((melveLia.Medulla.Dado*)handle); }
internal static unsafe void ReleaseMsHandle(melveLia.Medulla.ms* handle) { ReleaseStatus((melveLia.Medulla.Jetsam*)handle); }
internal static unsafe void ReleaseMtHandle(melveLia.Medulla.mt* handle) { ReleaseProgressable((melveLia.Medulla.Inlay*)handle); }
internal static unsafe void ReleaseMuHandle(melveLia.Medulla.mu* handle) { aqd((melveLia.Medulla.Estuary*)handle); }
internal static unsafe void ReleaseMvHandle(melveLia.Medulla.Joist* handle) { ReleaseAbortable((melveLia.Medulla.Dado*)handle); }
internal static unsafe void ReleaseMwHandle(melveLia.Medulla.Parapet* handle) { ReleaseStatus((melveLia.Medulla.Jetsam*)handle); }
internal static unsafe void ReleaseMxHandle(melveLia.Medulla.Obelisk* handle) { ReleaseProgressable((melveLia.Medulla.Inlay*)handle); }
internal static unsafe void ReleaseMyHandle(melveLia.Medulla.Keystone* handle) { aqd((melveLia.Medulla.Estuary*)handle); }
internal static unsafe void ReleaseDkHandle(melveLia.Medulla.dk* handle) { ReleaseDialogLink((melveLia.Medulla.Beacon*)handle); }
internal static unsafe void ReleaseMzHandle(melveLia.Medulla.Nacelle* handle) { ReleaseTaskProgress((melveLia.Medulla.Hasp*)handle); }
internal static unsafe void ReleaseNaHandle(melveLia.Medulla.na* handle) { ReleaseTaskProgress((melveLia.Medulla.Hasp*)handle); }
internal static unsafe void ReleaseNbHandle(melveLia.Medulla.CommandHandle* handle) { apt((melveLia.Medulla.Nave*)handle); }
internal static unsafe void ReleaseNcHandle(melveLia.Medulla.Tambour* handle) { apt((melveLia.Medulla.Nave*)handle); }
internal static unsafe void ReleaseOcHandle(melveLia.Medulla.Lattice* handle) { aso((melveLia.Medulla.Finial*)handle); }
internal static unsafe void ReleaseSettingsHandle(melveLia.Medulla.CMedullaSettings* handle) { aro((melveLia.Medulla.Dovetail*)handle); }
internal static unsafe void ReleaseOdHandle(melveLia.Medulla.Nebula* handle) { asj((melveLia.Medulla.Header*)handle); }
internal static unsafe void ReleaseSeatApplicationHandle(melveLia.Medulla.CSeatApplication* handle) { ati((melveLia.Medulla.CEnvarc*)handle); }
internal static unsafe void ReleaseOeHandle(melveLia.Medulla.Newel* handle) { asc((melveLia.Medulla.ok*)handle); }
internal static unsafe void ReleaseOfHandle(melveLia.Medulla.Lectern* handle) { arv((melveLia.Medulla.Fascia*)handle); }
/// <summary>
/// The ja/iw pair and the jb/ix pair are each cast to the _Bxty type nested in ja or jb
/// respectively, then passed to the same routine.
/// </summary>
internal static unsafe void ReleaseStdJaHandle(std.ja* handle) { aut((std.ja._Bxty*)handle); }
internal static unsafe void ReleaseStdIwHandle(std.iw* handle) { aut((std.ja._Bxty*)handle); }
internal static unsafe void ReleaseStdJbHandle(std.jb* handle) { auv((std.jb._Bxty*)handle); }
internal static unsafe void ReleaseStdIxHandle(std.ix* handle) { auv((std.jb._Bxty*)handle); }
#nullable enable
	/// <summary>
	/// A null pointer from aus yields an empty string rather than null. Otherwise UTF-16 characters
	/// are read up to the first null char.
	/// </summary>
	static internal unsafe string WideStringFromHandle(/*nullterm*/std.dj* s)
	{
		char* ptr = aus(s);
		string result;
		if (ptr == null)
		{
			result = "";
		}
		else
		{
			IntPtr ptr2 = new IntPtr((void*)ptr);
			result = Marshal.PtrToStringUni(ptr2);
		}
		return result;
	}
	/// <summary>
	/// Same rule as WideStringFromHandle, with bytes read by Marshal.PtrToStringAnsi up to the
	/// first zero byte.
	/// </summary>
	static internal unsafe string AnsiStringFromHandle(/*nullterm*/std.di* s)
	{
		sbyte* ptr = aur(s);
		string result;
		if (ptr == null)
		{
			result = "";
		}
		else
		{
			IntPtr ptr2 = new IntPtr((void*)ptr);
			result = Marshal.PtrToStringAnsi(ptr2);
		}
		return result;
	}

	/// <summary>
	/// Pointer variants of the two handle readers: a null pointer gives an empty string.
	/// </summary>
	static internal unsafe string AnsiStringFromPointer(/*nullterm*/sbyte* s)
	{
		if (s == null) return "";
		IntPtr ptr = new IntPtr((void*)s);
		return Marshal.PtrToStringAnsi(ptr);
	}

	static internal unsafe string WideStringFromPointer(/*nullterm*/char* s)
	{
		if (s == null) return "";
		IntPtr ptr = new IntPtr((void*)s);
		return Marshal.PtrToStringUni(ptr);
	}
#nullable disable
/// <summary>
/// With no managed object, *ppv is cleared (8 bytes) so the caller never sees a stale interface
/// pointer, and a fixed failure HRESULT is returned. Otherwise the native GUID is converted by alf
/// and the object's QueryInterface result is returned unchanged.
/// </summary>
internal static unsafe int QueryComObjectInterface(melveLia.MedullaClr.ComObject obj, _GUID* iid, void** ppv)
{
	int result;
	if (obj == null)
	{
		result = unchecked((int)2147500035u);
		*(long*)ppv = 0L;
	}
	else
	{
		Guid riid;
		IntPtr ppv2 = new IntPtr((void*)ppv);
		riid = alf(iid);
		result = obj.QueryInterface(riid, ref ppv2);
	}
	return result;
}
internal static unsafe int QueryValueEditorInterface(melveLia.MedullaClr.ValueEditor obj, _GUID* iid, void** ppv)
{
	int result;
	if (obj == null)
	{
		result = unchecked((int)2147500035u);
		*(long*)ppv = 0L;
	}
	else
	{
		Guid riid;
		IntPtr ppv2 = new IntPtr((void*)ppv);
		riid = alf(iid);
		result = obj.QueryInterface(riid, ref ppv2);
	}
	return result;
}
internal static unsafe int QueryValueSetObjectInterface(melveLia.MedullaClr.ValueSetObject obj, _GUID* iid, void** ppv)
{
	int result;
	if (obj == null)
	{
		result = unchecked((int)2147500035u);
		*(long*)ppv = 0L;
	}
	else
	{
		melveLia.MedullaClr.ComObject comObject = obj.ToComObject();
		// A value set with no COM form gets its own failure code, distinct from the null-obj case
		// above, and *ppv is cleared here as well.
		if (comObject == null)
		{
			result = unchecked((int)2147500037u);
			*(long*)ppv = 0L;
		}
		else
		{
			Guid riid;
			IntPtr ppv2 = new IntPtr((void*)ppv);
			riid = alf(iid);
			result = comObject.QueryInterface(riid, ref ppv2);
		}
	}
	return result;
}
/// <summary>
/// A null pointer is rejected with NullReferenceException before wrapping, so wrappers made here
/// never hold a null IUnknown. WrapValueEditor and WrapAsyncTaskProgress follow the same rule.
/// </summary>
internal static unsafe melveLia.MedullaClr.ComObject WrapComObject(IUnknown* unkObject)
{
	if (unkObject == null)
	{
		throw new NullReferenceException("unkObject");
	}
	IntPtr ptr = new IntPtr((void*)unkObject);
	return new melveLia.MedullaClr.ComObject(ptr);
}
internal static unsafe melveLia.MedullaClr.ValueEditor WrapValueEditor(IUnknown* unkObject)
{
	if (unkObject == null)
	{
		throw new NullReferenceException("unkObject");
	}
	IntPtr ptr = new IntPtr((void*)unkObject);
	return new melveLia.MedullaClr.ValueEditor(ptr);
}
internal static unsafe melveLia.MedullaClr.AsyncTaskProgress WrapAsyncTaskProgress(IUnknown* unkObject)
{
	if (unkObject == null)
	{
		throw new NullReferenceException("unkObject");
	}
	IntPtr ptr = new IntPtr((void*)unkObject);
	return new melveLia.MedullaClr.AsyncTaskProgress(ptr);
}
	/// <summary>
	/// Only Ticks is passed; flags and GMT offset are 0, and v.Kind is not passed at all.
	/// </summary>
	internal static melveLia.Medulla.DateTime_Type ToMedullaDateTime(ref DateTime v)
	{
		return aux(v.Ticks, 0u, 0L);
	}
	/// <summary>
	/// Reads the first 8 bytes of the native value as ticks and marks the result Utc, whatever
	/// flags or offset it carries. Ticks outside DateTime's range make the constructor throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal unsafe static DateTime FromMedullaDateTimePointer(melveLia.Medulla.DateTime_Type* v)
	{
		return new DateTime(*(long*)v, DateTimeKind.Utc);
	}
	/// <summary>
	/// Unlike ToMedullaDateTime, this carries the CLR value's Flags and GmtOffset through to aux.
	/// </summary>
	internal static melveLia.Medulla.DateTime_Type ToMedullaDateTimeFromClr(ref melveLia.MedullaClr.MedullaDateTime v)
	{
		return aux(v.Ticks, v.Flags, v.GmtOffset);
	}
internal static unsafe void ReleasePqHandle(melveLia.Medulla.Harbor* handle) { avl((melveLia.Medulla.Xyst*)handle); }
internal static unsafe void ReleasePrHandle(melveLia.Medulla.Quarry* handle) { avg((melveLia.Medulla.Yardarm*)handle); }
#nullable enable
	/// <summary>
	/// A null pointer gives null; otherwise Marshal.GetObjectForIUnknown resolves it to a managed
	/// object.
	/// </summary>
	static internal unsafe object? GetObjectForUnknown(/*maybenull*/IUnknown* p)
	{
		object? result;
		if (p == null)
		{
			result = null;
		}
		else
		{
			IntPtr ptr = new IntPtr((void*)p);
			result = Marshal.GetObjectForIUnknown(ptr);
		}
		return result;
	}
#nullable disable
internal static unsafe void ReleaseQeHandle(melveLia.Medulla.Kedge* handle) { axa((melveLia.Medulla.qh*)handle); }
internal static unsafe void ReleaseQfHandle(melveLia.Medulla.Jamb* handle) { aww((melveLia.Medulla.qg*)handle); }
internal static unsafe void ReleaseQjHandle(melveLia.Medulla.Lintel* handle) { axg((melveLia.Medulla.qk*)handle); }
	/// <summary>
	/// Directory.CreateDirectory also succeeds when the directory already exists, so true means the
	/// path is a directory afterwards. Any exception, such as a bad path or denied access, is
	/// swallowed and reported as false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryCreateDirectory(string p)
	{
		try
		{
			Directory.CreateDirectory(p);
		}
		catch (Exception)
		{
			return false;
		}
		return true;
	}
internal static unsafe void ReleaseQxHandle(melveLia.Medulla.Sextant* handle) { ReleaseMasterBootstrap((melveLia.Medulla.Mullion*)handle); }
internal static unsafe void ReleaseQzHandle(melveLia.Medulla.Fulcrum* handle) { aze((melveLia.Medulla.Ziggurat*)handle); }
internal static unsafe void ReleaseRaHandle(melveLia.Medulla.Mortar* handle) { ayz((melveLia.Medulla.Gusset*)handle); }
internal static unsafe void ReleaseWriteValueSerializer(melveLia.Medulla.CWriteValueSerializer* handle) { bbc((melveLia.Medulla.Impost*)handle); }
internal static unsafe void ReleaseReadValueSerializer(melveLia.Medulla.CReadValueSerializer* handle) { bay((melveLia.Medulla.Dynamo*)handle); }
internal static unsafe void ReleaseRoHandle(melveLia.Medulla.Muntin* handle) { bbk((melveLia.Medulla.rp*)handle); }
internal static unsafe void ReleaseSbHandle(melveLia.Medulla.Yarrow* handle) { bce((melveLia.Medulla.Ridge*)handle); }
internal static unsafe void ReleaseScHandle(melveLia.Medulla.Quiver* handle) { bci((melveLia.Medulla.Knee*)handle); }
internal static unsafe void ReleaseUndoNavigation(melveLia.Medulla.CUndoNavigation* handle) { bej((melveLia.Medulla.Trestle*)handle); }
internal static unsafe void ReleaseUndoSuperSectionRecorder(melveLia.Medulla.CUndoSuperSectionRecorder* handle) { bec((melveLia.Medulla.en*)handle); }
/// <summary>
/// This passes the handle to CreateValueEditorList and returns the same pointer.
/// DestroyUndoSectionTextWriter below is the matching call into ReleaseValueEditorList.
/// </summary>
internal static unsafe melveLia.Medulla.CUndoSectionTextWriter* ReleaseUndoSectionTextWriter(melveLia.Medulla.CUndoSectionTextWriter* handle) { CreateValueEditorList((melveLia.Medulla.Lantern*)handle); return handle; }
internal static unsafe void DestroyUndoSectionTextWriter(melveLia.Medulla.CUndoSectionTextWriter* handle) { ReleaseValueEditorList((melveLia.Medulla.Lantern*)handle); }
internal static unsafe void ReleaseUndoBranch(melveLia.Medulla.CUndoBranch* handle) { bdh((melveLia.Medulla.Rafter*)handle); }
internal static unsafe void ReleaseSdHandle(melveLia.Medulla.Rampart* handle) { bca((melveLia.Medulla.Lath*)handle); }
internal static unsafe void ReleaseUndoSectionRecorder(melveLia.Medulla.CUndoSectionRecorder* handle) { bcw((melveLia.Medulla.el*)handle); }
internal static unsafe void ReleaseSeHandle(melveLia.Medulla.se* handle) { bbw((melveLia.Medulla.Pennon*)handle); }
internal static unsafe void ReleaseSfHandle(melveLia.Medulla.sf* handle) { bbw((melveLia.Medulla.Pennon*)handle); }
internal static unsafe void ReleaseSgHandle(melveLia.Medulla.Vestry* handle) { bbw((melveLia.Medulla.Pennon*)handle); }
	/// <summary>
	/// Each memento callback resolves the managed wrapper with ams and returns that wrapper's
	/// result code. Any exception is passed to DebugException and replaced by a fixed failure
	/// HRESULT, so the native caller gets a code instead of an exception.
	/// </summary>
	static internal unsafe int InitializeClrUndoMemento(melveLia.MedullaClr.an.CClrUndoMementoWrapper* wrapper)
	{
		int result = 0;
		try
		{
			result = ams(wrapper).Initialize();
		}
		catch (Exception ex)
		{
			melveLia.MedullaClr.Medulla.DebugException(ex);
			result = unchecked((int)2147549183u);
		}
		return result;
	}

	static internal unsafe int UndoClrMemento(melveLia.MedullaClr.an.CClrUndoMementoWrapper* wrapper)
	{
		int result = 0;
		try
		{
			result = ams(wrapper).Undo();
		}
		catch (Exception ex)
		{
			melveLia.MedullaClr.Medulla.DebugException(ex);
			result = unchecked((int)2147549183u);
		}
		return result;
	}

	static internal unsafe int RedoClrMemento(melveLia.MedullaClr.an.CClrUndoMementoWrapper* wrapper)
	{
		int result = 0;
		try
		{
			result = ams(wrapper).Redo();
		}
		catch (Exception ex)
		{
			melveLia.MedullaClr.Medulla.DebugException(ex);
			result = unchecked((int)2147549183u);
		}
		return result;
	}

	/// <summary>
	/// Returns the initial fixed code unless resolving either wrapper throws. In that case the
	/// exception is logged and the same general failure code as the callbacks above is returned.
	/// </summary>
	static internal unsafe int ResolveClrUndoMemento(melveLia.MedullaClr.an.CClrUndoMementoWrapper* wrapper, melveLia.Medulla.CUndoMementoWrapper* pv)
	{
		int result = unchecked((int)2152726530u);
		try
		{
			melveLia.MedullaClr.IUndoMementoWrapperClr target = ams((melveLia.MedullaClr.an.CClrUndoMementoWrapper*)pv);
			melveLia.MedullaClr.IUndoMementoWrapperClr source = ams(wrapper);
		}
		catch (Exception ex)
		{
			melveLia.MedullaClr.Medulla.DebugException(ex);
			result = unchecked((int)2147549183u);
		}
		return result;
	}
	static internal unsafe void ReleaseShHandle(melveLia.Medulla.Sluice* handle) { bbq((melveLia.Medulla.Manifold*)handle); }
	static internal unsafe void ReleaseStHandle(melveLia.Medulla.Capstan* handle) { beu((melveLia.Medulla.Vane*)handle); }
	static internal unsafe void ReleaseSwHandle(melveLia.Medulla.Quoin* handle) { bfe((melveLia.Medulla.Keel*)handle); }
	static internal unsafe void ReleaseSxHandle(melveLia.Medulla.Zephyr* handle) { bfa((melveLia.Medulla.Stile*)handle); }
	static internal unsafe void ReleaseTcHandle(melveLia.Medulla.Flywheel* handle) { bgf((melveLia.Medulla.Yard*)handle); }
	static internal unsafe void ReleaseTdHandle(melveLia.Medulla.Anchor* handle) { bfz((melveLia.Medulla.Truss*)handle); }
	static internal unsafe void ReleaseTeHandle(melveLia.Medulla.Escarpment* handle) { bfv((melveLia.Medulla.Xebec*)handle); }

	/// <summary>
	/// Copies the first 8 bytes of source into target and returns target, so the assignment can be
	/// chained.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	static internal unsafe std.pmr.il* AssignPmrIl(std.pmr.il* target, std.pmr.il* source)
	{
	    *(long*)target = *(long*)source;
	    return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	static internal unsafe std.fp* AssignFp(std.fp* target, std.fp* source)
	{
	    return target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	static internal unsafe std.jf* AssignJf(std.jf* target, std.jf* source)
	{
	    return target;
	}
	[SecurityCritical]
	[DebuggerStepThrough]
	static internal unsafe std.ji* AssignJi(std.ji* target, std.ji* source)
	{
	    return target;
	}

	/// <summary>
	/// Keeps both exceptions: innerException is what first made the load fail, and nestedException
	/// is what failed while cleaning up after it. nestedException is null when the thrown object
	/// was not an Exception.
	/// </summary>
	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}
	
	internal static void ThrowLoadFailure(string errorMessage)
	{
		throw new d.ModuleLoadException(errorMessage);
	}

	internal static void ThrowLoadFailureWithInner(string errorMessage, Exception innerException)
	{
		throw new d.ModuleLoadException(errorMessage, innerException);
	}
	
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Values 0 and 1 are DllMain's process detach and attach reasons; while either is current the
	/// method returns false. Any other value gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
			case 0:
			case 1:
				return false;
		}
		return true;
	}

	/// <summary>
	/// Ignores cookie and always returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int ExitCallbackNoOp(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunStartupCleanup()
	{
		// True in two cases: ant() holds and agl is not set, or anu() holds, agr is not set and
		// the native startup state still has its default value.
		return (ant() && !agl)
			|| (anu() && !agr && __scrt_current_native_startup_state == default(__scrt_native_startup_state));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsStartupFlagSet()
	{
		return agj;
	}

	/// <summary>
	/// Each of these resets one startup static to zero, false or a default Progress.
	/// OnProcessUnload tests ProgressCount and age: clearing ProgressCount makes it do nothing,
	/// while clearing age lets it run again.
	/// </summary>
	internal static void ClearStartupCounterN()
	{
		ProgressCount = 0;
	}

	internal static void ClearStartupCounterE()
	{
		age = 0;
	}

	internal static void ClearStartupFlagP()
	{
		IsBusy = false;
	}

	internal static void ResetProgressQ()
	{
		TertiaryProgress = default(d.Progress);
	}

	internal static void ResetProgressG()
	{
		PrimaryProgress = default(d.Progress);
	}

	internal static void ResetProgressS()
	{
		QuaternaryProgress = default(d.Progress);
	}

	internal static void ResetProgressI()
	{
		SecondaryProgress = default(d.Progress);
	}

	[SecuritySafeCritical]
	internal static unsafe void FailAppDomainInit(d.LanguageSupport* support)
	{
		// The message is stored before anx is called, so from then on the support block's slot
		// names the appdomain step.
		WriteFailureMessage((ve*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		anx();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FailUnloadRegistration(d.LanguageSupport* support)
	{
		// The message is stored first, so a failure while adding OnProcessUnload is reported as an
		// unload-registration failure.
		WriteFailureMessage((ve*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnProcessUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int RunExitCallbacks(void* cookie)
	{
		// Runs the exit callbacks, then clears agl and agr. Only when ago is set does it also run
		// _cexit and reset the native startup state; clearing ago keeps that part from running
		// again until ago is set anew.
		_exit_callback();
		agl = false;
		if (ago)
		{
			_cexit();
			__scrt_current_native_startup_state = default(__scrt_native_startup_state);
			ago = false;
		}
		agr = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void OnProcessUnload(object sender, EventArgs e)
	{
		// Runs at most once until age is cleared: it needs a non-zero ProgressCount, and
		// Interlocked.Exchange lets only the first caller that finds age at 0 through. The app
		// exit callback always runs, but aoo runs only when the decrement brings agm to 0. For
		// example, with agm at 2 it drops to 1 and aoo is skipped; with agm at 1 it reaches 0 and
		// aoo runs.
		if (ProgressCount != 0 && Interlocked.Exchange(ref age, 1) == 0)
		{
			bool lastUser = Interlocked.Decrement(ref agm) == 0;
			RunAppExitCallback();
			if (lastUser)
			{
				aoo();
			}
		}
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void ReleaseAfterFailure(d.LanguageSupport* support, Exception innerException)
	{
		// Undoes the agm increment made in LoadModuleOrFail after a failed load. If this cleanup
		// throws, the original and the new failure are thrown together; a non-Exception throw is
		// reported with a null nested exception.
		try
		{
			bool lastUser = Interlocked.Decrement(ref agm) == 0;
			RunAppExitCallback();
			if (lastUser)
			{
				aoo();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedLoadFailure(innerException, nestedException);
		}
		catch
		{
			ThrowNestedLoadFailure(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe d.LanguageSupport* AllocateLanguageSupportHandle(d.LanguageSupport* support)
	{
		// Gives support a fresh GCHandle slot. This must happen before LoadModuleOrFail or any
		// Fail* method writes a message, and FreeLanguageSupportHandle releases it.
		AllocateFailureHandle((ve*)support);
		return support;
	}

	[SecurityCritical]
	internal static unsafe void FreeLanguageSupportHandle(d.LanguageSupport* support)
	{
		FreeFailureHandle((ve*)support);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void LoadModuleOrFail(d.LanguageSupport* support)
	{
		bool registered = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// A generic message is stored first, so it is what gets reported unless a callee
			// writes a more specific one.
			WriteFailureMessage((ve*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The try block is empty and the work sits in finally, because finally blocks in a
			// constrained region are not interrupted by a thread abort. The increment and
			// registered = true therefore happen together, and the catch undoes the count only if
			// it was actually made.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref agm);
				registered = true;
			}
			aol(support);
		}
		catch (Exception ex)
		{
			if (registered)
			{
				ReleaseAfterFailure(support, ex);
			}
			// Any failure in aol ends in a ModuleLoadException carrying the message last written
			// to the support slot.
			ThrowLoadFailureWithInner(ReadFailureMessage((ve*)support), ex);
		}
		catch
		{
			if (registered)
			{
				ReleaseAfterFailure(support, null);
			}
			ThrowLoadFailureWithInner(ReadFailureMessage((ve*)support), null);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string ReadFailureMessage(ve* holder)
	{
		// The first 8 bytes of holder store a GCHandle as an integer. Casting back restores the
		// handle, and its target is read as a string, which is null if nothing was written. Once
		// the slot has been freed and zeroed, the cast fails.
		IntPtr ptr = new IntPtr(*(long*)holder);
		GCHandle handle = (GCHandle)ptr;
		return (string)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ve* WriteFailureMessage(ve* holder, string t)
	{
		IntPtr ptr = new IntPtr(*(long*)holder);
		GCHandle handle = (GCHandle)ptr;
		// Replaces the target in place. The handle itself is unchanged, so later reads of the slot
		// see the new message.
		handle.Target = t;
		return holder;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeFailureHandle(ve* holder)
	{
		IntPtr ptr = new IntPtr(*(long*)holder);
		GCHandle handle = (GCHandle)ptr;
		// Frees the handle and zeroes the slot so the stale value cannot be used. A second call
		// fails on the zero slot.
		handle.Free();
		*(long*)holder = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe ve* AllocateFailureHandle(ve* holder)
	{
		// Allocates a normal GCHandle with no target and stores it as a 64-bit integer. Any value
		// already in the slot is overwritten without being freed.
		IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
		*(long*)holder = ptr.ToInt64();
		return holder;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		// Widens count to ulong and forwards to the ulong overload with the same element size and
		// destructor.
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetInitialValue()
	{
		// Returns the GCHandle stored in StateHandle, boxed, or null when none is stored.
		if (StateHandle != null)
		{
			IntPtr ptr = new IntPtr(StateHandle);
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetInitialValue(object value)
	{
		StateHandle = null;
		apb(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasInitialValue()
	{
		return apc() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterInitGuard()
	{
		// The first entry creates the lock object and restarts the count at 0, then each entry
		// adds one. For example, two nested entries leave StateFlags at 2.
		if (!HasInitialValue())
		{
			SetInitialValue(new object());
			StateFlags = 0;
		}
		StateFlags = StateFlags + 1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitInitGuard()
	{
		// Each exit undoes one entry, and apd is called when the count returns to 0: going from 2
		// to 1 does nothing, and from 1 to 0 calls apd. Calls must pair with EnterInitGuard.
		StateFlags = StateFlags - 1;
		if (StateFlags == 0)
		{
			apd();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void LockInitValue()
	{
		// Uses the object from apc() as a monitor, so HasInitialValue must be true; Monitor.Enter
		// and Monitor.Exit throw ArgumentNullException on null. The Try variants below check this
		// first and report whether they acted.
		Monitor.Enter(apc());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void UnlockInitValue()
	{
		Monitor.Exit(apc());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryLockInitValue()
	{
		bool locked = false;
		if (HasInitialValue())
		{
			LockInitValue();
			locked = true;
		}
		return locked;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryUnlockInitValue()
	{
		bool unlocked = false;
		if (HasInitialValue())
		{
			UnlockInitValue();
			unlocked = true;
		}
		return unlocked;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BeginInitialization()
	{
		// Entering the guard creates the value if it is missing; the return value reports whether
		// it now exists. EndInitialization is the matching exit.
		EnterInitGuard();
		return HasInitialValue();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EndInitialization()
	{
		ExitInitGuard();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (BeginInitialization())
		{
			// Creates an empty exit list. The 256 bytes hold 32 entries of 8-byte function
			// pointers. Begin (ais) and end (aiw) are set to the same encoded pointer, meaning no
			// entries yet, and ait records the capacity of 32.
			IntPtr block = Marshal.AllocHGlobal(256);
			ais = (delegate*<void>*)EncodePointer(block.ToPointer());
			aiw = ais;
			ait = 32ul;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		// Same setup for the app-domain list, but this returns 1 even when BeginInitialization
		// returns false and nothing is allocated.
		if (BeginInitialization())
		{
			IntPtr block = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32ul;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle module = GetThisModuleHandle();
		// Treats the low 32 bits of the pointer value as a method metadata token, resolves it in
		// this module, and returns that method's native entry point.
		RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
