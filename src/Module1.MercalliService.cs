/*
 * Bridges native Medulla types and managed .NET types. It turns native wide and narrow string
 * pointers into managed strings, passes COM interface queries from native callers on to managed
 * wrappers, and converts date-time and time-code values between the two sides. Null input mostly
 * becomes an empty string, a null object, or a failure code with the out-pointer cleared.
 * WrapMediaTimeRegion is the exception and throws instead.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;
using melveLia.Medulla.Media;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

internal partial class Module1
{
	internal unsafe static string PtrToManagedString(std.StdString* s)
	{
		// A string with no data pointer becomes "", never null, so callers can use the result
		// without a null check.
		char* intPtr = WideStringData(s);
		string result;
		if (intPtr == null)
		{
			result = "";
		}
		else
		{
			System.IntPtr intPtr2 = new System.IntPtr((void*)intPtr);
			// Reads UTF-16 characters up to the first null terminator.
			result = Marshal.PtrToStringUni(intPtr2);
		}
		return result;
	}

	internal unsafe static string PtrToManagedString(std.StdStringA* s)
	{
		sbyte* ptr = NarrowStringData(s);
		string result;
		if (ptr == null)
		{
			result = "";
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr((void*)ptr);
			// Reads single-byte characters up to the first null terminator and decodes them with
			// the system ANSI code page.
			result = Marshal.PtrToStringAnsi(intPtr);
		}
		return result;
	}

	internal unsafe static string PtrToManagedString(sbyte* s)
	{
		sbyte* ptr;
		string result;
		if ((ptr = s) == null)
		{
			result = "";
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr((void*)ptr);
			result = Marshal.PtrToStringAnsi(intPtr);
		}
		return result;
	}

	internal unsafe static string PtrToManagedString(char* s)
	{
		char* ptr;
		string result;
		if ((ptr = s) == null)
		{
			result = "";
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr((void*)ptr);
			result = Marshal.PtrToStringUni(intPtr);
		}
		return result;
	}

	/// <summary>
	/// The native caller's out-pointer is passed to QueryInterface as the IntPtr value of ppv, so
	/// the wrapper can write the interface pointer straight into the caller's slot.
	/// </summary>
	internal unsafe static int QueryComInterface(ComObject obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			// A null object gives a negative failure code, and *ppv is zeroed so the caller never
			// reads a stale pointer.
			result = -2147467261;
			*(nint*)ppv = (nint)0;
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr((void*)ppv);
			// Turns the native GUID into System.Guid through bpa before the managed QueryInterface
			// call.
			System.Guid guid = bpa(iid);
			result = obj.QueryInterface(guid, ref intPtr);
		}
		return result;
	}

	internal unsafe static int QueryComInterface(melveLia.MedullaClr.ValueEditor obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			result = -2147467261;
			*(nint*)ppv = (nint)0;
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr((void*)ppv);
			System.Guid guid = bpa(iid);
			result = obj.QueryInterface(guid, ref intPtr);
		}
		return result;
	}

	internal unsafe static int QueryValueSetInterface(ValueSetObject obj, _GUID* iid, void** ppv)
	{
		int result;
		if (obj == null)
		{
			result = -2147467261;
			*(nint*)ppv = (nint)0;
		}
		else
		{
			// A value set is queried through its COM form. If that conversion gives null, a
			// different failure code is returned, so the two failure cases stay apart.
			ComObject comObject = obj.ToComObject();
			if (comObject == null)
			{
				result = -2147467259;
				*(nint*)ppv = (nint)0;
			}
			else
			{
				System.IntPtr intPtr = new System.IntPtr((void*)ppv);
				System.Guid guid = bpa(iid);
				result = comObject.QueryInterface(guid, ref intPtr);
			}
		}
		return result;
	}

	internal static DateTime_Type ToNativeDateTime(ref System.DateTime v)
	{
		// Only Ticks is passed on, with flags and GMT offset set to zero, so DateTime.Kind is
		// lost. A Local time's ticks are sent as they are.
		return MakeDateTime(v.Ticks, 0u, 0L);
	}

	internal unsafe static System.DateTime FromNativeDateTime(DateTime_Type* v)
	{
		// Reads the first 8 bytes of the native struct as ticks and always marks the result Utc. A
		// value built by ToNativeDateTime(ref System.DateTime) from a Local time therefore comes
		// back as Utc with the same ticks.
		return new System.DateTime(*(long*)v, DateTimeKind.Utc);
	}

	internal static DateTime_Type ToNativeDateTime(ref MedullaDateTime v)
	{
		// Unlike the System.DateTime overload, this keeps the flags and GMT offset.
		return MakeDateTime(v.Ticks, v.Flags, v.GmtOffset);
	}

	internal unsafe static object GetObjectFromUnknown(IUnknown* p)
	{
		object result;
		if (p == null)
		{
			result = null;
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr(p);
			result = Marshal.GetObjectForIUnknown(intPtr);
		}
		return result;
	}

	internal unsafe static ComInterface<T> WrapComInterface<T>(IUnknown* unkObject)
	{
		object iUnknown;
		if (unkObject == null)
		{
			iUnknown = null;
		}
		else
		{
			System.IntPtr intPtr = new System.IntPtr(unkObject);
			iUnknown = Marshal.GetObjectForIUnknown(intPtr);
		}
		return new ComInterface<T>(iUnknown);
	}

	internal static TimeCode_Type ToNativeTimeCode(melveLia.MedullaClr.MediaClr.TimeCode tc)
	{
		long step = tc.Step;
		long scale = tc.Scale;
		return MakeTimeCode(tc.Value, step, scale);
	}

	internal unsafe static MediaTimeRegion WrapMediaTimeRegion(IUnknown* unkObject)
	{
		if (unkObject == null)
		{
			// Unlike the other wrappers, a null pointer here throws rather than giving null.
			throw new System.NullReferenceException("unkObject");
		}
		System.IntPtr intPtr = new System.IntPtr(unkObject);
		return new MediaTimeRegion(intPtr);
	}

	internal unsafe static void ReleaseAnalysisControl(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.x.AnalysisControl* this_)
	{
	}

	internal unsafe static void BindAnalysisControl(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.x.AnalysisControl* this_, melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent ser)
	{
	}

	internal static TimeCode_Type ToNativeTimeCodeAlt(melveLia.MedullaClr.MediaClr.TimeCode tc)
	{
		// Builds the same value as ToNativeTimeCode: the Value, Step and Scale of the time code
		// are passed through unchanged.
		long step = tc.Step;
		long scale = tc.Scale;
		return MakeTimeCode(tc.Value, step, scale);
	}
}
