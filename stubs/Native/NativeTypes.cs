// Stand-in for the native Medulla engine's C++ types (melveLia.Medulla, std, the C++/CLI
// runtime tags and the Windows handle types). The engine itself is not available; these are
// opaque structs used only through pointers, or value structs with the fields their callers read.
// Each pointer is a block registered in NativeObjects against the managed object doing the work.

#pragma warning disable CS0169, CS0649

namespace melveLia.Medulla
{
    public struct Anchor { }
    public struct Beacon { }
    public struct Capstan { }
    public struct CEnvarc { }
    public struct CMedullaSettings { }
    public struct CommandHandle { }
    public struct CReadValueSerializer { }
    public struct CSeatApplication { }
    public struct CUndoBranch { }
    public struct CUndoMementoWrapper { }
    public struct CUndoNavigation { }
    public struct CUndoSectionRecorder { }
    public struct CUndoSectionTextWriter { }
    public struct CUndoSuperSectionRecorder { }
    public struct CWriteValueSerializer { }
    public struct Dado { }
    public struct dk { }
    public struct Dovetail { }
    public struct Dynamo { }
    public struct el { }
    public struct en { }
    public struct Escarpment { }
    public struct Estuary { }
    public struct Fascia { }
    public struct Finial { }
    public struct Flywheel { }
    public struct Fulcrum { }
    public struct Gusset { }
    public struct Harbor { }
    public struct Hasp { }
    public struct Header { }
    public struct ICollection { }
    public struct ICommonCommandDispatcher { }
    public struct IDictionaryGUID { }
    public struct IEnumeratorGUID { }
    public struct IList { }
    public struct IListGUID { }
    public struct IMasterBootstrap { }
    public struct IMedullaCommand { }
    public struct IModifiedCounter { }
    public struct Impost { }
    public struct Inlay { }
    public struct IPop { }
    public struct IStack { }
    public struct ISTProcessingTask { }
    public struct ITaskAbortable { }
    public struct ITaskDetermineProgress { }
    public struct ITaskProgressable { }
    public struct ITaskStatus { }
    public struct ITouchModified { }
    public struct IUndoBranch { }
    public struct IUndoMemento { }
    public struct IUndoSuperSectionRecorder { }
    public struct IValueEditor { }
    public struct IValueSerializer { }
    public struct IValueSet { }
    public struct IValueTree { }
    public struct IValueUndoService { }
    public struct Jamb { }
    public struct Jetsam { }
    public struct Joist { }
    public struct Kedge { }
    public struct Keel { }
    public struct Keystone { }
    public struct Knee { }
    public struct Lantern { }
    public struct Lath { }
    public struct Lattice { }
    public struct Lectern { }
    public struct Lintel { }
    public struct Manifold { }
    public struct Mortar { }
    public struct mr { }
    public struct ms { }
    public struct mt { }
    public struct mu { }
    public struct Mullion { }
    public struct Muntin { }
    public struct na { }
    public struct Nacelle { }
    public struct Nave { }
    public struct Nebula { }
    public struct Newel { }
    public struct Obelisk { }
    public struct ok { }
    public struct Parapet { }
    public struct Pennon { }
    public struct qg { }
    public struct qh { }
    public struct qk { }
    public struct Quarry { }
    public struct Quiver { }
    public struct Quoin { }
    public struct Rafter { }
    public struct Rampart { }
    public struct Ridge { }
    public struct rp { }
    public struct se { }
    public struct Sextant { }
    public struct sf { }
    public struct Sluice { }
    public struct Stile { }
    public struct Tambour { }
    public struct Trestle { }
    public struct Truss { }
    public struct Vane { }
    public struct Vestry { }
    public struct Xebec { }
    public struct Xyst { }
    public struct Yard { }
    public struct Yardarm { }
    public struct Yarrow { }
    public struct Zephyr { }
    public struct Ziggurat { }

    /// <summary>Native date value: ticks, flags and GMT offset, in that order.</summary>
    public struct DateTime_Type
    {
        public long Ticks;
        public uint Flags;
        public long GmtOffset;
    }
}

namespace melveLia.Medulla.MedullaDevices
{
    public struct IMedullaDeviceInteraction { }
}

namespace melveLia.Medulla.pMsWindows
{
    public struct IWinTaskbarList { }
}

namespace melveLia.pSystem.pThreads
{
    public struct IThread { }
}


namespace std
{
    public struct di { }
    public struct dj { }
    public struct fp { }
    public struct iw { }
    public struct ix { }
    public struct ja { internal struct _Bxty { } }
    public struct jb { internal struct _Bxty { } }
    public struct jf { }
    public struct ji { }
}

namespace std.pmr
{
    public struct il { }
}

namespace n
{
    public struct __clr_placement_new_t { }
}

namespace o
{
    public struct __clr_placement_new_t { }
}

/// <summary>
/// Declared empty, unlike the Windows IUnknown, whose objects begin with a pointer to a vtable of
/// QueryInterface, AddRef and Release. Here no call goes through that vtable: a pointer to this
/// struct is only a key that NativeObjects looks up.
/// </summary>
public struct IUnknown { }
/// <summary>
/// Declared empty, unlike the Windows SDK _GUID, which holds Data1, Data2, Data3 and Data4 in 16
/// bytes. NativeGlobals.ToGuid still reads 16 bytes, through a Guid pointer.
/// </summary>
public struct _GUID { }
public struct HWND__ { }
public struct HDC__ { }
public struct _IMAGELIST { }
public struct ve { }
