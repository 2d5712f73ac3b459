/*
 * Connects the undo component to the engine's undo service: PrvSetup creates the service once and
 * takes its section recorder, memento lists, counters and text dictionary from it, and the
 * Disposed event releases them. Recording goes through the section recorder (begin, add texts or
 * mementos, commit or discard), while undo, redo, clear, moves and branch merges go through the
 * service. After a change PrvNotify refreshes UndoEnabled and RedoEnabled and compares the
 * engine's two modification counters with the last values seen, raising an event only for a
 * counter that moved. The nested FlatMementoCollection, Memento and Branch types read entries and
 * group sections through the same native objects, and SavePDF renders the flat list as an HTML
 * table for an external tool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaUndoServiceComponentClr: sections, protocol texts, mementos,
    /// branches and navigation go to the engine's undo service; after each change the
    /// Navigation- and MementosChanged events follow the engine's counters.
    /// </summary>
    public unsafe partial class MedullaUndoServiceComponentClr
    {
        /// <summary>
        /// Runs its body once: a later call returns at once while mService is set, so the Disposed
        /// handler is also added only once.
        /// </summary>
        private void PrvSetup()
        {
            if (mService != null)
                return;
            mService = Module1.UndoCreate();
            mSectionRecorder = Module1.UndoInterface<melveLia.Medulla.IUndoSuperSectionRecorder>(mService);
            mMementos = Module1.UndoInterface<melveLia.Medulla.IList>(mService);
            // mMementos and mFlatMementos are obtained by the same call on the same service.
            mFlatMementos = Module1.UndoInterface<melveLia.Medulla.IList>(mService);
            mFlatMementoGUID = Module1.UndoInterface<melveLia.Medulla.IListGUID>(mService);
            mNavigationModifiedCounter = Module1.UndoNavigationCounter(mService);
            mMementosModifiedCounter = Module1.UndoMementosCounter(mService);
            mLocalizeDict = Module1.UndoLocalizeDict(mService);
            Module1.UndoSetFusion(mService, mEnableFusionSection);
            // Baselines for PrvNotify, so its first call raises events only for changes made after
            // setup.
            NavLastMC = Module1.UndoCounterValue(mNavigationModifiedCounter);
            MementosLastMC = Module1.UndoCounterValue(mMementosModifiedCounter);
            Disposed += (sender, e) => PrvRelease();
        }

        /// <summary>
        /// Releases every native reference taken in PrvSetup and clears the fields; afterwards
        /// Service throws, Count reads 0 and CurrentPosition reads -1.
        /// </summary>
        private void PrvRelease()
        {
            Module1.ReleaseNativeObject(mLocalizeDict);
            Module1.ReleaseNativeObject(mMementosModifiedCounter);
            Module1.ReleaseNativeObject(mNavigationModifiedCounter);
            Module1.ReleaseNativeObject(mFlatMementoGUID);
            Module1.ReleaseNativeObject(mFlatMementos);
            Module1.ReleaseNativeObject(mMementos);
            Module1.ReleaseNativeObject(mSectionRecorder);
            Module1.ReleaseNativeObject(mService);
            mLocalizeDict = null;
            mMementosModifiedCounter = null;
            mNavigationModifiedCounter = null;
            mFlatMementoGUID = null;
            mFlatMementos = null;
            mMementos = null;
            mSectionRecorder = null;
            mService = null;
        }

        /// <summary>The text shown for undo entries of the action id (set up once per id).</summary>
        public void AddLocalizeText(Guid id, String text)
        {
            // Sets the service up itself, so texts can be added before any other call has created
            // it.
            PrvSetup();
            // Stored as UTF-16 bytes, two per character: "Cut" becomes 6 bytes, and a null text is
            // stored as 0 bytes.
            byte[] data = Encoding.Unicode.GetBytes(text ?? "");
            // Pinned so the native call can read the array through a raw pointer; the pin ends
            // with the block.
            fixed (byte* p = data)
                Module1.ValueSetSetData(mLocalizeDict, id, Guid.Empty, new IntPtr(p), data.Length);
        }

        /// <summary>
        /// Undo, redo, clear, moves, branch creation and history files all pass through this
        /// getter, so they throw InvalidOperationException before setup or after release.
        /// </summary>
        private melveLia.Medulla.IValueUndoService* Service
        {
            get
            {
                if (mService == null)
                    throw new InvalidOperationException("MedullaUndoServiceComponentClr: not initialized (EndInit)");
                return mService;
            }
        }

        /// <summary>Updates the enabled flags and raises the events whose counter moved.</summary>
        private void PrvNotify()
        {
            // The enabled flags are refreshed even while notifications are held back; only the
            // events wait.
            UndoEnabled = Module1.UndoCanUndo(Service);
            RedoEnabled = Module1.UndoCanRedo(Service);
            // While DisableNotifyCount is positive the stored counter values stay as they are, so
            // the first PrvNotify after that still sees every change made meanwhile and raises
            // each event once.
            if (DisableNotifyCount > 0)
                return;
            uint nav = Module1.UndoCounterValue(mNavigationModifiedCounter);
            // Example: NavLastMC is 5 and the counter now reads 7: one NavigationChanged event is
            // raised however many changes lie between, and a second call right after raises
            // nothing.
            if (nav != NavLastMC)
            {
                // Stored before the event is raised, so a handler that leads to another PrvNotify
                // does not report the same change again.
                NavLastMC = nav;
                OnNavigationChanged(EventArgs.Empty);
            }
            uint mementos = Module1.UndoCounterValue(mMementosModifiedCounter);
            if (mementos != MementosLastMC)
            {
                MementosLastMC = mementos;
                OnMementosChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Like PrvNotify without events: the current mementos counter is taken in silently, so
        /// MementosChanged is raised later only for newer changes, while the navigation counter is
        /// left to be reported.
        /// </summary>
        private void ValidateFlatMementos()
        {
            UndoEnabled = Module1.UndoCanUndo(Service);
            RedoEnabled = Module1.UndoCanRedo(Service);
            MementosLastMC = Module1.UndoCounterValue(mMementosModifiedCounter);
        }

        public void Undo(int count)
        {
            Module1.UndoUndo(Service, count);
            PrvNotify();
        }

        public void Redo(int count)
        {
            Module1.UndoRedo(Service, count);
            PrvNotify();
        }

        public void Clear()
        {
            Module1.UndoClear(Service);
            PrvNotify();
        }

        /// <summary>
        /// Goes to the recorder directly rather than through Service, and raises no event; commit
        /// or discard notifies.
        /// </summary>
        public void BeginSection(string name)
        {
            Module1.UndoBeginSection(mSectionRecorder, name);
            mOpenSectionCount++;
        }

        public void CommitSection()
        {
            Module1.UndoCommitSection(mSectionRecorder);
            // Kept at zero or above: a commit without a matching BeginSection leaves the count at
            // 0.
            if (mOpenSectionCount > 0)
                mOpenSectionCount--;
            PrvNotify();
        }

        public void DiscardSection()
        {
            Module1.UndoDiscardSection(mSectionRecorder);
            if (mOpenSectionCount > 0)
                mOpenSectionCount--;
            PrvNotify();
        }

        public void SetSectionActionID(Guid actionID)
        {
            Module1.UndoSetSectionActionID(mSectionRecorder, actionID);
        }

        /// <summary>Whether the open section is kept even when it recorded no change.</summary>
        public bool RecordEmptySection
        {
            // Reads false while no recorder exists instead of calling the engine.
            get { return mSectionRecorder != null && Module1.UndoGetRecordEmptySection(mSectionRecorder); }
            set { Module1.UndoSetRecordEmptySection(mSectionRecorder, value); }
        }

        /// <summary>Protocol text cmdID with text; kept only when its section records a change.</summary>
        public void AddTextCmd(Guid cmdID, string text)
        {
            // The final false marks a plain protocol text; AddCommentCmd passes true for a
            // comment.
            Module1.UndoAddText(mSectionRecorder, cmdID, text, false);
            PrvNotify();
        }

        /// <summary>A comment always stays in the protocol, even in a section without changes.</summary>
        public void AddCommentCmd(Guid cmdID, string text)
        {
            Module1.UndoAddText(mSectionRecorder, cmdID, text, true);
            PrvNotify();
        }

        /// <summary>Initializes m (it captures the current state) and records it in the open section.</summary>
        public void AddMementoWrapper(IUndoMementoWrapperClr m, string text)
        {
            // A negative HRESULT is thrown with its code, and no notification follows.
            int hr = Module1.UndoAddMemento(mSectionRecorder, m, text);
            if (hr < 0)
                throw Medulla.NewExceptionHR(hr, "AddMementoWrapper");
            PrvNotify();
        }

        public Branch NewBranch()
        {
            // The Branch gets the native branch pointer together with this component, which it
            // notifies after a merge or discard.
            return new Branch(this, Module1.UndoBranchCreate(Service));
        }

        private bool LoadHistory(string fileName)
        {
            // Notifies whatever the result, so flags and events follow what the engine holds after
            // the attempt.
            bool loaded = Module1.UndoLoadHistory(Service, fileName);
            PrvNotify();
            return loaded;
        }

        private void SaveHistory(string fileName)
        {
            Module1.UndoSaveHistory(Service, fileName);
        }

        /// <summary>
        /// Writes the protocol as an HTML page beside fileName and lets the PDF tool turn it into
        /// fileName; mode "print" or "show" is passed on to the tool. Without a file name a
        /// temporary one is used.
        /// </summary>
        public void SavePDF(string fileName, string mode)
        {
            // Example: with no name the files are UndoProtocol.pdf and UndoProtocol.html in the
            // temp folder.
            if (string.IsNullOrEmpty(fileName))
                fileName = Path.Combine(Path.GetTempPath(), "UndoProtocol.pdf");
            // Both paths reuse fileName's folder and base name: "report.txt" gives "report.pdf"
            // and "report.html".
            string pdf = Path.ChangeExtension(fileName, ".pdf");
            string html = Path.ChangeExtension(fileName, ".html");
            var page = new StringBuilder("<html><body><table>\n");
            // One row per flat entry: number, action indented three spaces per level, parameter,
            // local time. Numbers come from the index and are shown only at Indent 0, so entries
            // with indents 0, 1, 0 are numbered 1, blank, 3.
            for (int i = 0; i < mFlatMementoCollection.Count; i++)
                using (Memento m = mFlatMementoCollection.MementoAt(i))
                {
                    // "Name{text}" as the protocol list shows it: the action, then its parameter
                    string[] line = (string.IsNullOrEmpty(m.Text) ? m.Name : m.Text).TrimEnd('}').Split(new[] { '{' }, 2);
                    // Example: "Crop{10%}" loses its closing brace and splits at the first '{'
                    // into "Crop" and "10%"; a text without '{' gives one part and an empty
                    // parameter cell. Text falls back to Name when empty.
                    page.AppendFormat("<tr><td>{0}</td><td>{1}{2}</td><td>{3}</td><td>{4}</td></tr>\n", m.Indent == 0 ? (i + 1).ToString() : "",
                        new string(' ', m.Indent * 3), System.Net.WebUtility.HtmlEncode(line[0]),
                        System.Net.WebUtility.HtmlEncode(line.Length > 1 ? line[1] : ""), m.LocalTime);
                }
            page.Append("</table></body></html>\n");
            // Written in full before the tool starts, since the tool reads the page from disk.
            File.WriteAllText(html, page.ToString());
            // Both paths are quoted so that spaces in them reach the tool inside one argument;
            // standard error is redirected to build the exception message.
            var start = new ProcessStartInfo(PdfToolPath(), "\"" + html + "\" \"" + pdf + "\" " + mode) { UseShellExecute = false, RedirectStandardError = true };
            using (Process tool = Process.Start(start))
            {
                // Read apart from the wait: a viewer that the tool started may keep the stream open.
                var error = tool.StandardError.ReadToEndAsync();
                tool.WaitForExit();
                // Any non-zero exit code becomes an IOException carrying the tool's trimmed error
                // output.
                if (tool.ExitCode != 0)
                    throw new IOException(error.Result.Trim());
            }
        }

        public partial class FlatMementoCollection
        {
            public int Count
            {
                // 0 before setup and after release.
                get { return Base.mFlatMementos == null ? 0 : Module1.UndoFlatCount(Base.mFlatMementos); }
            }

            /// <summary>Index of the last done section, -1 when all is undone.</summary>
            public int CurrentPosition
            {
                // -1 when no list exists, the same value as when all is undone.
                get { return Base.mFlatMementos == null ? -1 : Module1.UndoFlatPosition(Base.mFlatMementos); }
            }

            public Guid FindUndoableIDAt(int index)
            {
                return Module1.UndoFindUndoableIDAt(Base.mFlatMementoGUID, index);
            }

            /// <summary>Setting undoes or redoes until the section with this id is the last done one.</summary>
            public Guid CurrentID
            {
                // Passes CurrentPosition on unchanged, so with all undone this asks for index -1.
                get { return FindUndoableIDAt(CurrentPosition); }
                set
                {
                    // One move may undo or redo several sections; the single PrvNotify afterwards
                    // reports them together.
                    Module1.UndoMoveTo(Base.Service, value);
                    Base.PrvNotify();
                }
            }

            public Memento MementoAt(int index)
            {
                melveLia.Medulla.IValueSet* options;
                // The engine fills options with the entry's name, text and id under the three
                // given keys; the Memento keeps both pointers and releases them in PrvRelease.
                melveLia.Medulla.IUndoMemento* m = Module1.UndoMementoAt(Base.mFlatMementos, index, Medulla.ValueKey_Name, Medulla.ValueKey_Data, Medulla.ValueKey_ID, out options);
                // Null when there is no entry at the index.
                return m == null ? null : new Memento(m, options);
            }
        }

        public partial class Memento
        {
            internal Memento(melveLia.Medulla.IUndoMemento* memento, melveLia.Medulla.IValueSet* options)
            {
                mMemento = memento;
                mOptions = options;
            }

            private string OptionString(Guid key)
            {
                // Adds a reference for the temporary wrapper, so mOptions stays held by this
                // Memento for later reads once the wrapper is disposed.
                Module1.AddRefNativeObject(mOptions);
                using (var options = new ValueSetObject(mOptions))
                    return options.GetString(key) ?? "";
            }

            public string Name => OptionString(Medulla.ValueKey_Name);

            public string Text => OptionString(Medulla.ValueKey_Data);

            public DateTime LocalTime => Module1.UndoMementoTime(mMemento);

            public int Indent => Module1.UndoMementoIndent(mMemento);

            public bool HasAction => Module1.UndoMementoHasAction(mMemento);

            /// <summary>
            /// Releases both references handed over by MementoAt; SavePDF disposes each Memento
            /// through using.
            /// </summary>
            private void PrvRelease()
            {
                Module1.ReleaseNativeObject(mOptions);
                Module1.ReleaseNativeObject(mMemento);
                mOptions = null;
                mMemento = null;
            }
        }

        public partial class Branch
        {
            private readonly MedullaUndoServiceComponentClr service;

            internal Branch(MedullaUndoServiceComponentClr service, melveLia.Medulla.IUndoBranch* branch)
            {
                this.service = service;
                // The branch now holds the native pointer; PrvRelease closes and releases it.
                mBranch = branch;
            }

            /// <summary>From here on, committed sections are collected in this branch.</summary>
            public void Open()
            {
                Module1.UndoBranchOpen(mBranch);
            }

            /// <summary>The collected sections become one section of the history.</summary>
            public void Merge()
            {
                // true merges the collected sections; Discard passes false. Both notify, since
                // either close can change the history.
                Module1.UndoBranchClose(mBranch, true);
                service.PrvNotify();
            }

            public void Discard()
            {
                Module1.UndoBranchClose(mBranch, false);
                service.PrvNotify();
            }

            /// <summary>A branch released while still open drops what it collected.</summary>
            private void PrvRelease()
            {
                // A second release returns here, because the field was cleared the first time.
                if (mBranch == null)
                    return;
                // Closed without merging before the release, so sections collected in a branch
                // that is still open are dropped.
                Module1.UndoBranchClose(mBranch, false);
                Module1.ReleaseNativeObject(mBranch);
                mBranch = null;
            }
        }
    }
}
