// Stand-in for the native engine's undo calls: each works on the UndoEngine (or its branch,
// counter or protocol entry) registered for the pointer.
using System;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    private static UndoEngine Undo(IValueUndoService* svc) => NativeObjects.Require<UndoEngine>(svc);

    internal static IValueUndoService* UndoCreate() => NativeObjects.Create<IValueUndoService>(new UndoEngine());
    internal static T* UndoInterface<T>(IValueUndoService* svc) where T : unmanaged { NativeObjects.AddRef(svc); return (T*)svc; }
    internal static IModifiedCounter* UndoNavigationCounter(IValueUndoService* svc) => NativeObjects.Obtain<IModifiedCounter>(Undo(svc).Navigation);
    internal static IModifiedCounter* UndoMementosCounter(IValueUndoService* svc) => NativeObjects.Obtain<IModifiedCounter>(Undo(svc).Mementos);
    internal static uint UndoCounterValue(IModifiedCounter* mc) => NativeObjects.Require<UndoCounter>(mc).Value;
    internal static IValueSet* UndoLocalizeDict(IValueUndoService* svc) => NativeObjects.Obtain<IValueSet>(Undo(svc).LocalizeDict);

    internal static void UndoBeginSection(IUndoSuperSectionRecorder* r, string name) => NativeObjects.Require<UndoEngine>(r).BeginSection(name);
    internal static void UndoCommitSection(IUndoSuperSectionRecorder* r) => NativeObjects.Require<UndoEngine>(r).CommitSection();
    internal static void UndoDiscardSection(IUndoSuperSectionRecorder* r) => NativeObjects.Require<UndoEngine>(r).DiscardSection();
    internal static void UndoSetSectionActionID(IUndoSuperSectionRecorder* r, Guid id) => NativeObjects.Require<UndoEngine>(r).SetSectionActionID(id);
    internal static bool UndoGetRecordEmptySection(IUndoSuperSectionRecorder* r) => NativeObjects.Require<UndoEngine>(r).RecordEmptySection;
    internal static void UndoSetRecordEmptySection(IUndoSuperSectionRecorder* r, bool value) => NativeObjects.Require<UndoEngine>(r).RecordEmptySection = value;
    internal static void UndoAddText(IUndoSuperSectionRecorder* r, Guid id, string text, bool comment) => NativeObjects.Require<UndoEngine>(r).AddText(id, text, comment);
    internal static int UndoAddMemento(IUndoSuperSectionRecorder* r, melveLia.MedullaClr.IUndoMementoWrapperClr m, string text) => NativeObjects.Require<UndoEngine>(r).AddMemento(m, text);

    internal static void UndoSetFusion(IValueUndoService* svc, bool value) => Undo(svc).Fusion = value;
    internal static bool UndoCanUndo(IValueUndoService* svc) => Undo(svc).CanUndo;
    internal static bool UndoCanRedo(IValueUndoService* svc) => Undo(svc).CanRedo;
    internal static void UndoUndo(IValueUndoService* svc, int count) => Undo(svc).Undo(count);
    internal static void UndoRedo(IValueUndoService* svc, int count) => Undo(svc).Redo(count);
    internal static void UndoClear(IValueUndoService* svc) => Undo(svc).Clear();
    internal static void UndoSaveHistory(IValueUndoService* svc, string fileName) => Undo(svc).SaveHistory(fileName);
    internal static bool UndoLoadHistory(IValueUndoService* svc, string fileName) => Undo(svc).LoadHistory(fileName);

    internal static IUndoBranch* UndoBranchCreate(IValueUndoService* svc) => NativeObjects.Create<IUndoBranch>(new UndoBranchState { Engine = Undo(svc) });

    internal static void UndoBranchOpen(IUndoBranch* b)
    {
        var branch = NativeObjects.Require<UndoBranchState>(b);
        if (branch.Frame == null)
            branch.Frame = branch.Engine.OpenBranch();
    }

    /// <summary>Merges or drops what the branch recorded; a branch never opened does nothing.</summary>
    internal static void UndoBranchClose(IUndoBranch* b, bool merge)
    {
        var branch = NativeObjects.Require<UndoBranchState>(b);
        if (branch.Frame == null)
            return;
        var frame = branch.Frame;
        branch.Frame = null;
        branch.Engine.CloseBranch(frame, merge);
    }

    // Flat protocol

    internal static int UndoFlatCount(IList* list) => NativeObjects.Require<UndoEngine>(list).Flat().Count;
    internal static int UndoFlatPosition(IList* list) => NativeObjects.Require<UndoEngine>(list).CurrentFlatPosition();
    internal static Guid UndoFindUndoableIDAt(IListGUID* list, int index) => NativeObjects.Require<UndoEngine>(list).FindUndoableIDAt(index);
    internal static void UndoMoveTo(IValueUndoService* svc, Guid id) => Undo(svc).MoveTo(id);

    /// <summary>
    /// The entry at index of the flat protocol, or null; options gets its name (ValueKey_Name),
    /// text (ValueKey_Data; a protocol line's as "Name{text}", which the protocol list splits into
    /// its Action and Parameter columns) and section id (ValueKey_ID).
    /// </summary>
    internal static IUndoMemento* UndoMementoAt(IList* list, int index, Guid keyName, Guid keyData, Guid keyID, out IValueSet* options)
    {
        options = null;
        var flat = NativeObjects.Require<UndoEngine>(list).Flat();
        if (index < 0 || index >= flat.Count)
            return null;
        UndoEngine.FlatEntry e = flat[index];
        var store = new ValueStore();
        store.SetData(keyName, new Guid(0x5fc5a19b, 0x2dd4, 0x4574, 0x94, 0x9e, 0xdc, 0x84, 0x9e, 0x7c, 0x63, 0x47), System.Text.Encoding.Unicode.GetBytes(e.Line != null ? e.Line.Name : e.Section.Name));
        store.SetData(keyData, new Guid(0x5fc5a19b, 0x2dd4, 0x4574, 0x94, 0x9e, 0xdc, 0x84, 0x9e, 0x7c, 0x63, 0x47), System.Text.Encoding.Unicode.GetBytes(e.Line != null ? e.Line.Name + "{" + e.Line.Text + "}" : ""));
        store.SetData(keyID, new Guid(0xa77a1ca0, 0x3a90, 0x4233, 0xb9, 0x9b, 0x8d, 0xe6, 0x8a, 0x06, 0xee, 0x5a), e.Section.ID.ToByteArray());
        options = NativeObjects.Create<IValueSet>(store);
        return NativeObjects.Create<IUndoMemento>(e);
    }

    internal static DateTime UndoMementoTime(IUndoMemento* m)
    {
        var e = NativeObjects.Require<UndoEngine.FlatEntry>(m);
        return e.Line != null ? e.Line.Time : e.Section.Time;
    }

    internal static int UndoMementoIndent(IUndoMemento* m) => NativeObjects.Require<UndoEngine.FlatEntry>(m).Line != null ? 1 : 0;
    internal static bool UndoMementoHasAction(IUndoMemento* m) => NativeObjects.Require<UndoEngine.FlatEntry>(m).Section.HasAction;

    internal static melveLia.MedullaClr.ComObject WrapObject(IUnknown* obj) => obj == null ? null : new melveLia.MedullaClr.ComObject(obj);
}
