/*
 * Defines the GUID keys that name value data types and object classes, plus managed wrappers
 * around native Medulla objects. ModifiedService counts changes, passes each touch to an optional
 * parent and raises a change event unless events are switched off. ValueSet is an abstract keyed
 * store: its typed Contains helpers pass a MedullaValueType GUID to the abstract Contains(id,
 * dataType). ValueSetObject backs it either with native interface pointers or with an inherited
 * managed set, and ClipboardValueSetData.ToValueSet builds one from a byte stream. Disposal
 * follows the Dispose(bool) pattern: the explicit path calls Destroy and the finalizer path calls
 * FinalRelease.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace melveLia.MedullaClr
{
	public class MedullaValueType
	{
		/// <summary>
		/// Each field is a data-type key that callers pass as the dataType argument of
		/// ValueSet.Contains, GetData and SetData; for example, ContainsSINT32 passes SINT32.
		/// </summary>
		public static Guid GUID = new Guid(0xa77a1ca0, 0x3a90, 0x4233, 0xb9, 0x9b, 0x8d, 0xe6, 0x8a, 0x06, 0xee, 0x5a);

		public static Guid SINT32 = new Guid(0x52580a6f, 0xbc0e, 0x464a, 0x8c, 0x66, 0x8d, 0x0e, 0x00, 0x71, 0xeb, 0xda);
		public static Guid SINT16 = new Guid(0x4ba28ab6, 0x6d98, 0x4d84, 0x85, 0x25, 0x1d, 0xce, 0x03, 0xa6, 0x11, 0x73);
		public static Guid SINT8 = new Guid(0x2a3f3c6f, 0x4d13, 0x4d2b, 0x97, 0xa8, 0xf9, 0xf5, 0x19, 0x53, 0xa7, 0x2e);

		public static Guid SINT64 = new Guid(0x8dbc4bcf, 0x0155, 0x455D, 0xa1, 0xdf, 0x2e, 0x92, 0xc5, 0xb9, 0xfb, 0x5f);
		public static Guid FLOAT32 = new Guid(0x7dbd8a6b, 0xe4ad, 0x4465, 0x9a, 0xf8, 0xb4, 0x83, 0x9b, 0x3c, 0xb0, 0x18);
		public static Guid FLOAT64 = new Guid(0xFE6D1D87, 0x4D57, 0x46ae, 0xb3, 0xe2, 0x00, 0xcc, 0x38, 0xbd, 0x99, 0x15);

		public static Guid CharString = new Guid(0x012e7cab, 0x2c21, 0x4585, 0xb7, 0x55, 0x5c, 0x2e, 0xda, 0xaf, 0xc0, 0x7e);
		public static Guid UniString = new Guid(0x5fc5a19b, 0x2dd4, 0x4574, 0x94, 0x9e, 0xdc, 0x84, 0x9e, 0x7c, 0x63, 0x47);
		public static Guid Container = new Guid(0x9343967f, 0x89ef, 0x4882, 0xa1, 0x86, 0x87, 0xd3, 0x35, 0xbc, 0x56, 0x7e);
		public static Guid Node = new Guid(0x14d5a6f4, 0x0f6f, 0x4d24, 0xb7, 0x76, 0x92, 0x6a, 0xe8, 0x62, 0x4f, 0xb3);
		public static Guid Vector3D32f = new Guid(0x0214c449, 0x7e15, 0x439d, 0x95, 0x54, 0x71, 0x9b, 0x8e, 0xab, 0xdb, 0xae);
		public static Guid Vector2D32f = new Guid(0xd7510981, 0x865c, 0x4b62, 0x96, 0xf0, 0x74, 0xa2, 0xd2, 0xbb, 0x8e, 0xc6);

		public static Guid ValueType_Rectangle_SINT32 = new Guid(0x2B0B128C, 0x55C0, 0x4321, 0x8E, 0x03, 0xFF, 0x5D, 0x6C, 0x9A, 0x23, 0x79);
		public static Guid ValueType_Rectangle_FLOAT32 = new Guid(0x5429658A, 0x20A8, 0x4034, 0xBE, 0xB4, 0xC2, 0xAD, 0x39, 0x2D, 0x7F, 0x24);
		public static Guid ValueType_Range_SINT64 = new Guid(0x12A3C80A, 0x62A2, 0x4986, 0x91, 0xCA, 0x1A, 0x15, 0x2D, 0x51, 0xE5, 0x6F);
		public static Guid ValueType_ProgressProperty = new Guid(0x6973D88B, 0xD8AA, 0x48B7, 0x9E, 0x0E, 0x14, 0x12, 0xFA, 0x26, 0xC5, 0x50);

		/// <summary>
		/// With a private constructor the class cannot be instantiated, so it serves only as a
		/// holder for these static keys.
		/// </summary>
		private MedullaValueType()
		{
		}
	}

	/// <summary>
	/// Class identifiers grouped by object kind; like MedullaValueType, the class has only static
	/// fields and a private constructor.
	/// </summary>
	public class MedullaCLSID
	{
		public static Guid GlobalCriticalSection = new Guid(0x28BFE78D, 0x6C9B, 0x40D6, 0xAF, 0x9E, 0xF3, 0x18, 0xB6, 0xDE, 0x27, 0xA4);
		public static Guid GlobalSingleton = new Guid(0xB5F23079, 0x7B79, 0x4466, 0xB5, 0x09, 0x28, 0x1F, 0xBC, 0x40, 0x2B, 0x56);

		public static Guid NodeList = new Guid(0xCAB2F30B, 0xF65B, 0x4CF9, 0x9A, 0x90, 0x80, 0xAD, 0x49, 0x65, 0xA7, 0x32);
		public static Guid UnsafeNodeList = new Guid(0x2CFBB5C7, 0xF370, 0x4B14, 0xB3, 0x9D, 0xE0, 0x0B, 0xD1, 0x4A, 0x95, 0xB4);
		public static Guid LockableNodeList = new Guid(0x9B0FAE49, 0x1669, 0x4843, 0xBB, 0x4A, 0x53, 0x13, 0x44, 0xBE, 0x1C, 0x46);

		public static Guid Value = new Guid(0xEB81F835, 0x051D, 0x4A23, 0xBB, 0xAB, 0xA0, 0xEC, 0x18, 0x7C, 0xF4, 0x25);
		public static Guid ReadOnlyValue = new Guid(0x8df41c21, 0xf05d, 0x4abe, 0x92, 0x02, 0xa0, 0xaf, 0x7b, 0x9b, 0x0a, 0x57);

		public static Guid GlobalObjectFactory = new Guid(0xB9D32B39, 0xE60B, 0x484C, 0xBB, 0x8C, 0x7D, 0xDE, 0xF8, 0xC9, 0x18, 0x5F);

		public static Guid UnsafeDictionaryGUID = new Guid(0x4b420401, 0x383f, 0x4847, 0xbb, 0x8c, 0x7d, 0xde, 0xf8, 0xc9, 0x18, 0x5f);
		public static Guid DictionaryGUID = new Guid(0x0D2E50DB, 0x86B6, 0x4601, 0x92, 0xEE, 0xEF, 0xC9, 0x0B, 0xC1, 0xFC, 0xA0);
		public static Guid LockableDictionaryGUID = new Guid(0xf2bfd3de, 0x95bf, 0x49c2, 0x9e, 0xc0, 0xb4, 0x4c, 0x46, 0xc3, 0x73, 0xf7);

		public static Guid ValueSet = new Guid(0xb34097ec, 0xe7ef, 0x45ac, 0xa3, 0xbe, 0x18, 0x56, 0x4a, 0xdf, 0x92, 0x21);
		public static Guid UnsafeValueSet = new Guid(0xD09ABE85, 0x004A, 0x4213, 0xBD, 0x6D, 0xE0, 0x0B, 0xD1, 0x4A, 0x95, 0xB4);
		public static Guid LockableValueSet = new Guid(0xaad89f2e, 0x35bc, 0x47d8, 0x95, 0x66, 0x0b, 0xd4, 0xe4, 0xe7, 0xb0, 0xbd);

		public static Guid DirectoryService = new Guid(0x7d769a37, 0x95ca, 0x474c, 0x96, 0xd2, 0x3e, 0xf5, 0x74, 0xca, 0xd1, 0xa0);
		public static Guid ClassRegisterService = new Guid(0x7cfe26f1, 0x9199, 0x412b, 0xb9, 0x32, 0x94, 0xe2, 0x55, 0xd7, 0x1a, 0x93);
		public static Guid MemoryAllocator = new Guid(0x24260434, 0x42dd, 0x475d, 0x9b, 0x15, 0xba, 0xc7, 0x74, 0x0d, 0x86, 0xb6);
		public static Guid ClsidRegistry = new Guid(0xFE0EBC71, 0x4315, 0x4E8D, 0x81, 0x01, 0xA6, 0x7D, 0x16, 0x21, 0x8A, 0x3F);

		public static Guid MasterBootstrap = new Guid(0xEEFA942C, 0x43E5, 0x4496, 0x90, 0xC4, 0x5F, 0xC2, 0x82, 0xBD, 0x8B, 0x77);

		private MedullaCLSID()
		{
		}
	}
}

namespace melveLia.MedullaClr
{
	public unsafe partial class MasterBootstrap : IDisposable
	{
		melveLia.Medulla.IMasterBootstrap* mMasterBootstrap;

		IUnknown* mAppObject;

		bool mStarted;
		bool mCleanuped;

		/// <summary>
		/// Destroy simply calls FinalRelease, so the explicit Dispose path and the finalizer path
		/// reach the same release code.
		/// </summary>
		void Destroy()
		{
			FinalRelease();
		}

		/// <summary>
		/// Compares the directory of the executing assembly with the process working directory, and
		/// resets the folder list only when they differ. For example, if the assembly is in app\bin
		/// but the process was started from app, the two differ, so ClearFolders runs and then
		/// AddFolder adds app\bin.
		/// </summary>
		private void AutoAddAppDirectory()
		{
			var path1 = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			var path2 = System.Environment.CurrentDirectory;

			// String != is an ordinal, case-sensitive comparison, so paths that differ only in
			// letter case also count as different and trigger the reset.
			if (path2 != path1)
			{
				Medulla.VerboseWriteLine("ExecPath (" + path1 + ") != CurPath (" + path2 + "): set scan path");

				ClearFolders();
				AddFolder(path1);
			}
		}

		#region Dispose
		/// <summary>
		/// Both branches end in FinalRelease: the true branch gets there through Destroy and the
		/// false branch calls it directly.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Destroy();
			}
			else
			{
				FinalRelease();
			}
		}

		/// <summary>
		/// SuppressFinalize runs only after the release, and KeepAlive keeps this object reachable
		/// until Dispose returns, so the finalizer cannot start while the release is still running.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		#endregion
	}
}

namespace melveLia.MedullaClr
{
	/// <summary>
	/// Keeps a change counter that increases on every touch and is forwarded up an optional parent
	/// chain; it raises ProperyChanged unless events are disabled.
	/// </summary>
	public class ModifiedService : IModifiedServiceClr
	{
		/// <summary>
		/// The counter is a uint, so under default unchecked arithmetic it wraps back to 0 after
		/// uint.MaxValue touches.
		/// </summary>
		uint mCounter;
		/// <summary>
		/// Optional parent service; it stays null when the service is made with the parameterless
		/// Create.
		/// </summary>
		IModifiedServiceClr mInheritModified;
		/// <summary>
		/// Nesting depth of DisableEvents calls; TouchModified raises the event only while this is
		/// exactly zero.
		/// </summary>
		int mDisableNotifyCount;

		protected ModifiedService()
		{
			mCounter = 0;
			mDisableNotifyCount = 0;
		}

		EventHandler mProperyChanged;

		/// <summary>
		/// The Synchronized accessors lock on the instance, so adding and removing handlers is
		/// serialized between threads.
		/// </summary>
		public event EventHandler ProperyChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				mProperyChanged = (EventHandler)EventHandler.Combine(mProperyChanged, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				mProperyChanged = (EventHandler)Delegate.Remove(mProperyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Unlike OnProperyChanged, which always sends this, this method lets the caller choose the
		/// sender; both read the field into a local first, so a handler removed during the call
		/// still receives that one invocation.
		/// </summary>
		protected void raise_ProperyChanged(object value0, EventArgs value1)
		{
			var eh = mProperyChanged;

			if (eh != null)
			{
				eh(value0, value1);
			}
		}

		public void OnProperyChanged(EventArgs e)
		{
			var eh = mProperyChanged;

			if (eh != null)
			{
				eh(this, e);
			}
		}

		/// <summary>
		/// Links the new service to a parent. For example, child.TouchModified increments the
		/// child's counter and then calls parent.TouchModified, which increments the parent's
		/// counter and raises the parent's event under the parent's own disable count.
		/// </summary>
		public static ModifiedService Create(IModifiedServiceClr inheritModified)
		{
			var service = new ModifiedService();
			service.mInheritModified = inheritModified;
			return service;
		}

		public static ModifiedService Create()
		{
			return new ModifiedService();
		}

		public virtual uint ModifiedCounter
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mCounter; }
		}
		/// <summary>
		/// The counter increment and the forward to the parent happen even while events are
		/// disabled; only this instance's notification is suppressed.
		/// </summary>
		public virtual void TouchModified()
		{
			mCounter += 1;

			if (mInheritModified != null)
			{
				mInheritModified.TouchModified();
			}

			if (mDisableNotifyCount == 0)
			{
				EventArgs args = EventArgs.Empty;

				var eh = mProperyChanged;

				if (eh != null)
				{
					eh(this, args);
				}
			}
		}

		/// <summary>
		/// Calls must be paired, so two DisableEvents calls need two EnableEvents calls. The count
		/// has no floor: extra EnableEvents calls make it negative, and events then stay off until
		/// it returns to zero.
		/// </summary>
		public void DisableEvents()
		{
			mDisableNotifyCount += 1;
		}

		public void EnableEvents()
		{
			mDisableNotifyCount -= 1;
		}

		/// <summary>
		/// This class holds no resources, so the override point is empty.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

namespace melveLia.MedullaClr
{
	public abstract partial class ValueSet : IModifiedServiceClr
	{
		/// <summary>
		/// Derived classes supply the storage through these abstract members, and every
		/// non-abstract helper below routes through them.
		/// </summary>
		public abstract uint ModifiedCounter { [System.Diagnostics.DebuggerStepThrough] get; }
		public abstract void TouchModified();

		public abstract Guid Type { [System.Diagnostics.DebuggerStepThrough] get; }
		public abstract int Count { [System.Diagnostics.DebuggerStepThrough] get; }
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Contains(Guid id, Guid dataType);
		public abstract void Remove(Guid id);

		/// <summary>
		/// The caller owns the buffer at data and passes its length in bytes as size; SetData reads
		/// from a buffer passed the same way.
		/// </summary>
		public abstract int GetData(Guid id, Guid dataType, IntPtr data, int size);
		public abstract void SetData(Guid id, Guid dataType, IntPtr data, int size);

		public abstract void SetValueSet(Guid id, ValueSet vs);
		public abstract void SetValue(Guid id, ComObject vs);

		public abstract void SerializeValue(MedullaSerialization writer);
		public abstract void DeserializeValue(MedullaSerialization reader);

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(Guid id)
		{
			return Contains(id, Guid.Empty);
		}

		/// <summary>
		/// These defaults return null, so callers must handle null when a derived class does not
		/// override them.
		/// </summary>
		public virtual MedullaEnumeratorGuidClr GetEnumeratorGuid()
		{
			return null;
		}

		public virtual ValueSet GetValueSet(Guid id) 
		{
			return null;
		}

		public virtual ComObject GetValue(Guid id) 
		{
			return null;
		}
		public virtual Guid[] GetKeys()
		{
			return null;
		}
		public virtual void DebugPrint(int indent)
		{
		}

		/// <summary>
		/// Each helper checks one fixed type key; ContainsBool also checks SINT8, so a bool and an
		/// 8-bit integer stored under the same id give the same answer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT8(Guid id) { return Contains(id, MedullaValueType.SINT8); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT16(Guid id) { return Contains(id, MedullaValueType.SINT16); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT32(Guid id) { return Contains(id, MedullaValueType.SINT32); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT64(Guid id) { return Contains(id, MedullaValueType.SINT64); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT32(Guid id) { return Contains(id, MedullaValueType.FLOAT32); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT64(Guid id) { return Contains(id, MedullaValueType.FLOAT64); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsBool(Guid id) { return Contains(id, MedullaValueType.SINT8); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsGuid(Guid id) { return Contains(id, MedullaValueType.GUID); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsString(Guid id) { return Contains(id, MedullaValueType.UniString); }
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsRectangle(Guid id) { return Contains(id, MedullaValueType.ValueType_Rectangle_SINT32); }

		/// <summary>
		/// Passes Rectangle.Empty as the default to the three-argument GetRectangle.
		/// </summary>
		public int GetRectangle(Guid guid, out System.Drawing.Rectangle value)
		{
			return GetRectangle(guid, out value, System.Drawing.Rectangle.Empty);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsRange(Guid id) { return Contains(id, MedullaValueType.ValueType_Range_SINT64); }

		/// <summary>
		/// The name is stored under Medulla.ValueKey_Name with type UniString, the same key that
		/// SetStringName and GetStringName use.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsStringName()
		{
			Guid id = Medulla.ValueKey_Name;

			return Contains(id, MedullaValueType.UniString);
		}
		
		public void SetStringName(string value) { SetString(Medulla.ValueKey_Name, value); }
		public string GetStringName() { return GetString(Medulla.ValueKey_Name); }

		public ValueSet() {}

		#region Dispose
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}

namespace melveLia.MedullaClr
{
	[Serializable]
	public partial class ClipboardValueSetData
	{
		/// <summary>
		/// Stream holds the serialized value set that ToValueSet reads. Keys and Types are arrays
		/// of the same length, set up by the constructor.
		/// </summary>
		bool mCutting;
		byte[] mStream;
		Guid[] mKeys;
		Guid[] mTypes;

		public bool Cutting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return mCutting; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { mCutting = value; }
		}
		public byte[] Stream { get { return mStream; } set { mStream = value; } }
		public Guid[] Keys { get { return mKeys; } set { mKeys = value; } }
		public Guid[] Types { get { return mTypes; } set { mTypes = value; } }

		/// <summary>
		/// Every call builds a new ValueSetObject from mStream, so each returned set is a separate
		/// object that the caller disposes.
		/// </summary>
		public ValueSet ToValueSet()
		{
			var vs = new ValueSetObject();
			vs.Create(this.mStream);
			return vs;
		}

		public void DebugPrint()
		{
			DebugPrint(0, true);
		}

		/// <summary>
		/// Both arrays get itemCount default-initialized entries, which callers fill through Keys
		/// and Types.
		/// </summary>
		public ClipboardValueSetData(int itemCount)
		{
			mKeys = new Guid[itemCount];
			mTypes = new Guid[itemCount];
		}
	}


	/// <summary>
	/// Drag payload holding keys, types and the owning object; CreateClipboardData returns null
	/// unless a derived class overrides it.
	/// </summary>
	[Serializable]
	public class DragValueSetData
	{
		Guid[] mKeys;
		Guid[] mTypes;
		object mOwner;

		public Guid[] Keys { get { return mKeys; } set { mKeys = value; } }
		public Guid[] Types { get { return mTypes; } set { mTypes = value; } }
		public object Owner { get { return mOwner; } set { mOwner = value; } }

		public virtual ClipboardValueSetData CreateClipboardData()
		{
			return null;
		}

		public DragValueSetData(object owner, int itemCount)
		{
			mOwner = owner;
			mKeys = new Guid[itemCount];
			mTypes = new Guid[itemCount];
		}

		/// <summary>
		/// Scans the formats from last to first and returns the first DragValueSetData it finds.
		/// For example, with formats [A, B, C] where both B and C hold one, C is returned. It
		/// returns null if obj is null, GetFormats returns null, or no format matches.
		/// </summary>
		public static DragValueSetData From(System.Windows.Forms.IDataObject obj)
		{
			DragValueSetData data = null;

			if (obj != null)
			{
				string[] formats = obj.GetFormats();

				if (formats != null)
				{
					for (int i = formats.Length - 1; i >= 0; --i)
					{
						object value = obj.GetData(formats[i]);
						if (value != null)
						{
							data = value as DragValueSetData;
							if (data != null)
							{
								break;
							}
						}
					}
				}
			}

			return data;
		}
	}
}


namespace melveLia.MedullaClr
{
	public unsafe partial class ValueSetObject : ValueSet
	{
		/// <summary>
		/// Native interface pointers; when Create(ValueSet) is used instead, only the managed
		/// mInheritValues is set and these stay null.
		/// </summary>
		melveLia.Medulla.IValueSet* mValueSet;
		melveLia.Medulla.IModifiedCounter* mModifiedCounter;
		melveLia.Medulla.ITouchModified* mTouchModified;

		ValueSet mInheritValues;
		IModifiedServiceClr mInheritModifiedService;

		void Destroy()
		{
			InternalRelease();
		}

		void FinalRelease()
		{
			InternalRelease();
		}


		/// <summary>
		/// A null argument throws E_INVALIDARG. The set is accepted only while all four backing
		/// fields are still null, so a second Create throws E_ACCESSDENIED with the message
		/// "Already created".
		/// </summary>
		public void Create(ValueSet inheritValues)
		{
			if (inheritValues == null)
				throw Medulla.NewExceptionHR(unchecked((int)0x80070057), "inheritValues"); // E_INVALIDARG

			if (mInheritValues == null && mValueSet == null && mModifiedCounter == null && mTouchModified == null)
			{
				mInheritValues = inheritValues;
			}
			else
				throw Medulla.NewExceptionHR(unchecked((int)0x80070005), "Already created"); // E_ACCESSDENIED
		}

		/// <summary>
		/// Forwards null as an IModifiedServiceClr to the overload that takes a modified service.
		/// </summary>
		public void Create()
		{
			Create((IModifiedServiceClr)null);
		}

		/// <summary>
		/// Requires the native mValueSet. A set created through Create(ValueSet), which sets only
		/// mInheritValues, throws "not created" here.
		/// </summary>
		public ComObject ToComObject()
		{
			melveLia.Medulla.IValueSet* pUnknown = mValueSet;

			if (pUnknown == null)
				throw Medulla.NewExceptionHR(unchecked((int)0x80070005), "not created"); // E_ACCESSDENIED

			ComObject result = Module1.WrapComObject((IUnknown*)pUnknown);

			// Keeps this object alive until the wrap finishes, so a finalizer cannot release
			// mValueSet while it is being wrapped.
			GC.KeepAlive(this);

			return result;
		}

		/// <summary>
		/// Hides the base Contains(Guid), which is not virtual; it does the same thing, passing
		/// Guid.Empty to the two-argument Contains.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(Guid id)
		{
			return Contains(id, Guid.Empty);
		}

		/// <summary>
		/// Delegates to the inherited set when there is one; otherwise it prints the native set
		/// with 0 and the indent.
		/// </summary>
		public override void DebugPrint(int indent)
		{
			if (mInheritValues != null)
			{
				mInheritValues.DebugPrint(indent);
			}
			else
			{
				Module1.DebugPrintValueSet(mValueSet, 0, indent);
			}
			GC.KeepAlive(this);
		}

		#region Dispose
		/// <summary>
		/// The try/finally makes base.Dispose run even if the release throws, and both the explicit
		/// path and the finalizer path end in the internal release.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Dispose called from Dispose
				try
				{
					Destroy();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Dispose called from Finalizer

				try
				{
					FinalRelease();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		#endregion
	}
}
