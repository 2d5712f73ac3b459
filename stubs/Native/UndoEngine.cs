// Stand-in for the native engine's undo service (IValueUndoService, CUndoSectionRecorder,
// CUndoSuperSectionRecorder, CUndoBranch, CUndoNavigation, CUndoSectionTextWriter): a history
// of sections, each with its protocol lines and its recorded mementos. Undo and redo run the
// mementos backwards and forwards; branches collect sections and merge them into one.
using System;
using System.Collections.Generic;
using System.IO;
using melveLia.MedullaClr.an;

namespace NativeEngine
{
    internal sealed class UndoLine
    {
        public string Name = "";
        public string Text = "";
        public DateTime Time = DateTime.Now;
    }

    internal sealed unsafe class UndoSection
    {
        public Guid ID = Guid.NewGuid();
        public string Name = "";
        public Guid ActionID;
        public DateTime Time = DateTime.Now;
        public bool RecordEmpty;
        public readonly List<UndoLine> Lines = new List<UndoLine>();
        public readonly List<IntPtr> Mementos = new List<IntPtr>(); // CClrUndoMementoWrapper*

        public bool HasAction => Mementos.Count > 0;

        public void Undo()
        {
            for (int i = Mementos.Count - 1; i >= 0; i--)
                Check(Module1.UndoClrMemento((CClrUndoMementoWrapper*)Mementos[i]));
        }

        public void Redo()
        {
            foreach (IntPtr m in Mementos)
                Check(Module1.RedoClrMemento((CClrUndoMementoWrapper*)m));
        }

        private static void Check(int hr)
        {
            if (hr < 0)
                throw new System.Runtime.InteropServices.COMException("Undo memento failed", hr);
        }

        public void Release()
        {
            foreach (IntPtr m in Mementos)
            {
                NativeObjects.Get<melveLia.MedullaClr.IUndoMementoWrapperClr>((void*)m)?.Distroy();
                NativeObjects.Free((void*)m);
            }
            Mementos.Clear();
        }
    }

    /// <summary>A counter that one part of the undo service raises on each change.</summary>
    internal sealed class UndoCounter
    {
        public uint Value;
    }

    internal sealed class UndoBranchState
    {
        public UndoEngine Engine;
        public List<UndoSection> Frame;
    }

    internal sealed unsafe class UndoEngine : IDisposable
    {
        private readonly List<UndoSection> history = new List<UndoSection>();
        private readonly Stack<List<UndoSection>> frames = new Stack<List<UndoSection>>();
        private UndoSection open;
        private int openCount;
        public int Position; // sections [0, Position) are done
        public readonly UndoCounter Navigation = new UndoCounter();
        public readonly UndoCounter Mementos = new UndoCounter();
        public readonly ValueStore LocalizeDict = new ValueStore();
        public bool Fusion;

        public bool CanUndo => frames.Count == 0 && open == null && Position > 0;
        public bool CanRedo => frames.Count == 0 && open == null && Position < history.Count;

        public bool RecordEmptySection
        {
            get { return open != null && open.RecordEmpty; }
            set { if (open != null) open.RecordEmpty = value; }
        }

        private List<UndoSection> Target => frames.Count > 0 ? frames.Peek() : history;

        private string LocalizedName(Guid id)
        {
            byte[] data = LocalizeDict.GetData(id, Guid.Empty);
            return data == null ? "" : System.Text.Encoding.Unicode.GetString(data);
        }

        public void BeginSection(string name)
        {
            if (openCount++ == 0)
                open = new UndoSection { Name = name ?? "" };
        }

        public void SetSectionActionID(Guid id)
        {
            if (open != null)
                open.ActionID = id;
        }

        public void CommitSection()
        {
            if (openCount == 0 || --openCount > 0)
                return;
            UndoSection section = open;
            open = null;
            if (section.HasAction || section.RecordEmpty)
                Commit(section);
            else
                section.Release();
        }

        public void DiscardSection()
        {
            if (openCount == 0 || --openCount > 0)
                return;
            open.Release();
            open = null;
        }

        private void Commit(UndoSection section)
        {
            List<UndoSection> target = Target;
            if (target == history)
            {
                // A new section drops the undone ones after the current position.
                for (int i = history.Count - 1; i >= Position; i--)
                    history[i].Release();
                history.RemoveRange(Position, history.Count - Position);
                if (Fusion && TryFuse(section))
                {
                    Mementos.Value++;
                    return;
                }
                history.Add(section);
                Position = history.Count;
                Navigation.Value++;
            }
            else
                target.Add(section);
            Mementos.Value++;
        }

        /// <summary>
        /// A section with one memento whose target equals that of the last section's only memento
        /// is fused into it: the older memento already holds the state before both changes.
        /// </summary>
        private bool TryFuse(UndoSection section)
        {
            if (history.Count == 0 || section.Mementos.Count != 1)
                return false;
            UndoSection last = history[history.Count - 1];
            if (last.Mementos.Count != 1)
                return false;
            var older = NativeObjects.Get<melveLia.MedullaClr.IUndoMementoWrapperClr>((void*)last.Mementos[0]);
            var newer = NativeObjects.Get<melveLia.MedullaClr.IUndoMementoWrapperClr>((void*)section.Mementos[0]);
            if (older == null || newer == null || older.EqualTarget(newer) != 0)
                return false;
            last.Lines.AddRange(section.Lines);
            section.Release();
            return true;
        }

        /// <summary>Runs outside an open section as a section of its own.</summary>
        private void InSection(string name, Action<UndoSection> record)
        {
            bool own = open == null;
            if (own)
                BeginSection(name);
            record(open);
            if (own)
                CommitSection();
        }

        public void AddText(Guid id, string text, bool recordEmpty)
        {
            InSection(LocalizedName(id), s =>
            {
                s.Lines.Add(new UndoLine { Name = LocalizedName(id), Text = text ?? "" });
                // A section begun without a name is named by its first protocol text.
                if (s.Name.Length == 0)
                    s.Name = LocalizedName(id);
                if (recordEmpty)
                    s.RecordEmpty = true;
            });
        }

        /// <summary>Initializes the memento and keeps it in the open section.</summary>
        public int AddMemento(melveLia.MedullaClr.IUndoMementoWrapperClr memento, string text)
        {
            CClrUndoMementoWrapper* wrapper = NativeObjects.Create<CClrUndoMementoWrapper>(memento);
            int hr = Module1.InitializeClrUndoMemento(wrapper);
            if (hr < 0)
            {
                NativeObjects.Free(wrapper);
                return hr;
            }
            InSection(text, s =>
            {
                s.Mementos.Add((IntPtr)wrapper);
                if (!string.IsNullOrEmpty(text))
                    s.Lines.Add(new UndoLine { Text = text });
            });
            return 0;
        }

        public void Undo(int count)
        {
            for (; count > 0 && CanUndo; count--)
            {
                history[Position - 1].Undo();
                Position--;
                Navigation.Value++;
            }
        }

        public void Redo(int count)
        {
            for (; count > 0 && CanRedo; count--)
            {
                history[Position].Redo();
                Position++;
                Navigation.Value++;
            }
        }

        public void Clear()
        {
            foreach (UndoSection s in history)
                s.Release();
            history.Clear();
            Position = 0;
            Navigation.Value++;
            Mementos.Value++;
        }

        // Branches

        public List<UndoSection> OpenBranch()
        {
            var frame = new List<UndoSection>();
            frames.Push(frame);
            return frame;
        }

        /// <summary>Closes the branch; with merge its sections become one section of the level below.</summary>
        public void CloseBranch(List<UndoSection> frame, bool merge)
        {
            if (frames.Count == 0 || frames.Peek() != frame)
                throw new InvalidOperationException("Undo branch is not the innermost open branch");
            frames.Pop();
            if (!merge || frame.Count == 0)
            {
                foreach (UndoSection s in frame)
                    s.Release();
                return;
            }
            UndoSection merged = frame[0];
            for (int i = 1; i < frame.Count; i++)
            {
                merged.Lines.Add(new UndoLine { Name = frame[i].Name, Time = frame[i].Time });
                merged.Lines.AddRange(frame[i].Lines);
                merged.Mementos.AddRange(frame[i].Mementos);
            }
            merged.RecordEmpty = true;
            Commit(merged);
        }

        // The flat protocol: each section as a line of indent 0, then its lines with indent 1.

        public sealed class FlatEntry
        {
            public UndoSection Section;
            public UndoLine Line;
        }

        public List<FlatEntry> Flat()
        {
            var flat = new List<FlatEntry>();
            foreach (UndoSection s in history)
            {
                flat.Add(new FlatEntry { Section = s });
                foreach (UndoLine l in s.Lines)
                    flat.Add(new FlatEntry { Section = s, Line = l });
            }
            return flat;
        }

        /// <summary>Index in the flat list of the last done section, -1 before the first.</summary>
        public int CurrentFlatPosition()
        {
            var flat = Flat();
            for (int i = flat.Count - 1; i >= 0; i--)
                if (flat[i].Line == null && history.IndexOf(flat[i].Section) == Position - 1)
                    return i;
            return -1;
        }

        public Guid FindUndoableIDAt(int index)
        {
            var flat = Flat();
            return index < 0 || index >= flat.Count ? Guid.Empty : flat[index].Section.ID;
        }

        /// <summary>Undoes or redoes until the section with this id is the last done one.</summary>
        public void MoveTo(Guid id)
        {
            int target = id == Guid.Empty ? 0 : history.FindIndex(s => s.ID == id) + 1;
            if (target == 0 && id != Guid.Empty)
                return;
            Undo(Position - target);
            Redo(target - Position);
        }

        // History files keep the protocol only: sections and lines, without their mementos.

        public void SaveHistory(string fileName)
        {
            using (var w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write(history.Count);
                foreach (UndoSection s in history)
                {
                    w.Write(s.Name);
                    w.Write(s.Time.ToBinary());
                    w.Write(s.Lines.Count);
                    foreach (UndoLine l in s.Lines)
                    {
                        w.Write(l.Name);
                        w.Write(l.Text);
                        w.Write(l.Time.ToBinary());
                    }
                }
            }
        }

        /// <summary>Adds the protocol of a history file as sections without actions.</summary>
        public bool LoadHistory(string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            var loaded = new List<UndoSection>();
            using (var r = new BinaryReader(File.OpenRead(fileName)))
            {
                for (int n = r.ReadInt32(); n > 0; n--)
                {
                    var s = new UndoSection { Name = r.ReadString(), Time = DateTime.FromBinary(r.ReadInt64()), RecordEmpty = true };
                    for (int m = r.ReadInt32(); m > 0; m--)
                        s.Lines.Add(new UndoLine { Name = r.ReadString(), Text = r.ReadString(), Time = DateTime.FromBinary(r.ReadInt64()) });
                    loaded.Add(s);
                }
            }
            foreach (UndoSection s in loaded)
                Commit(s);
            return true;
        }

        public void Dispose()
        {
            while (frames.Count > 0)
                foreach (UndoSection s in frames.Pop())
                    s.Release();
            open?.Release();
            Clear();
        }
    }
}
