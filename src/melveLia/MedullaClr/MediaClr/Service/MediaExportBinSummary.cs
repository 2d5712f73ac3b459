/*
 * Keeps one MediaItem per source clip, recording the state the clip had when its last transcode
 * finished, and decides from it whether a new transcode is needed. Identities are compared by
 * content: BinIdentity byte by byte, and KeyBinIdentity by key set and per-key identity, with
 * comments ignored. SetTargetFileIdentity and SetGlobalIdentity change the current identity sets.
 * TranscodeFinished stores cut points, output name, target id and clones of both identity sets.
 * TranscodeRequired compares the current clip and identities against that snapshot.
 */
using System;
using System.Collections;
using System.IO;
using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.pSystemClr.ContainerClr;
using System.Collections.Generic;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
    {
    public class MediaExportBinSummary
        {
        // ---------------- Helper methods --------------
        private MediaItem FindItemBySourceClipID(Guid sourceClipID)
            {
            // Linear scan that returns the first match. Items are only added when no item matches,
            // so each source ID appears at most once.
            foreach (var item in Items)
                {
                if (item.SourceClipID == sourceClipID)
                    {
                    return item;
                    }
                }
            return null;
            }
        private MediaItem FindItemByTargetClipID(Guid targetClipID)
            {
            // An item created only by SetTargetFileIdentity keeps Guid.Empty as its TargetClipID
            // until TranscodeFinished sets it.
            foreach (var item in Items)
                {
                if (item.TargetClipID == targetClipID)
                    {
                    return item;
                    }
                }
            return null;
            }

        // ---------------- Data members ----------------
        List<MediaItem> mItems = new List<MediaItem>();
        public IList<MediaItem> Items
            {
            get { return mItems; }
            }

        public class MediaItem
            {
            public Guid SourceClipID;
            public Guid TargetClipID;
            public string OutputFileName;
            public TimeCode CutInTimeCode;
            public TimeCode CutOutTimeCode;
            /// <summary>
            /// The current identity set for the clip's target file. It is never null and is changed
            /// only through Assign on this same instance.
            /// </summary>
            public KeyBinIdentity TargetFileIdentity { get; private set; }
            /// <summary>
            /// Snapshot of TargetFileIdentity taken at the last TranscodeFinished. It is null
            /// before the first one, which makes TranscodeRequired return true.
            /// </summary>
            public KeyBinIdentity TranscodedFileIdentity;
            /// <summary>
            /// Snapshot of the summary's GlobalIdentity taken at the last TranscodeFinished for
            /// this clip.
            /// </summary>
            public KeyBinIdentity TranscodedGlobalIdentity;
            public MediaItem()
                {
                this.TargetFileIdentity = new KeyBinIdentity("");
                }
            }
        [DebuggerDisplay("Comment:{Comment}")]
        public abstract class Identity
            {
            public string Comment { get; set; }
            public Identity(string comment)
                {
                this.Comment = comment;
                }
            /// <summary>
            /// Two nulls match and a single null never matches. Otherwise the virtual content
            /// comparison of a decides the result.
            /// </summary>
            public static bool Equals(Identity a, Identity b)
                {
                if (a == null && b == null) return true;
                if (a == null || b == null) return false;
                return a.Equals(b);
                }
            /// <summary>
            /// Comment takes no part in equality in either subclass.
            /// </summary>
            protected abstract bool Equals(Identity b);
            }
        [DebuggerDisplay("Comment:{Comment} Array:{Array.Length}")]
        public class BinIdentity : Identity
            {
            private byte[] Array;
            public BinIdentity(string comment, byte[] data)
                : base(comment)
                {
                // Keeps the caller's array itself, not a copy, so later writes to that array
                // change this identity and every comparison against it.
                this.Array = data;
                }

            protected override bool Equals(Identity b)
                {
                if (!(b is BinIdentity)) return false;
                BinIdentity o = (BinIdentity)b;
                if (Array == null && o.Array == null) return true;
                if (Array == null || o.Array == null) return false;

                if (Array.Length != o.Array.Length) return false;
                // Compares from the last byte down. The lengths already match, so both indexes
                // stay in range.
                for (int i = Array.Length; --i >= 0;)
                    {
                    if (Array[i] != o.Array[i])
                        {
                        return false;
                        }
                    }
                return true;
                }
            }
        [DebuggerDisplay("Comment:{Comment} Dic:{Data.Count}")]
        public class KeyBinIdentity : Identity
            {
            Dictionary<Guid, Identity> Data = new Dictionary<Guid, Identity>();
            public KeyBinIdentity(string comment)
                : base(comment)
                {
                }
            /// <summary>
            /// Copies the entries into this instance's own dictionary, while the Identity objects
            /// themselves stay shared.
            /// </summary>
            public KeyBinIdentity(string comment, Dictionary<Guid, Identity> data)
                : base(comment)
                {
                foreach (var pair in data)
                    {
                    Data.Add(pair.Key, pair.Value);
                    }
                }
            public Dictionary<Guid, Identity> Dic
                {
                get { return Data; }
                }
            /// <summary>
            /// Shallow snapshot. Assign replaces dictionary entries rather than altering them, so
            /// later Assign calls on the original do not reach the clone.
            /// </summary>
            public KeyBinIdentity Clone()
                {
                return new KeyBinIdentity(Comment, Data);
                }

            public void Assign(Guid key, Identity id)
                {
                // A null identity removes the key, and a missing key is no error. Any other value
                // adds or replaces the entry.
                if (id == null)
                    {
                    Dic.Remove(key);
                    }
                else
                    {
                    Dic[key] = id;
                    }
                }
            public void Assign(Guid key, byte[] ar, string comment)
                {
                if (ar == null)
                    {
                    Dic.Remove(key);
                    }
                else
                    {
                    Dic[key] = new BinIdentity(comment, ar);
                    }
                }
            protected override bool Equals(Identity b)
                {
                if (!(b is KeyBinIdentity)) return false;
                KeyBinIdentity o = (KeyBinIdentity)b;
                if (Data == null && o.Data == null) return true;
                if (Data == null || o.Data == null) return false;

                // Equal counts plus every key of this set found in the other means both key sets
                // are identical. For example, {k1: bytes 01 02} equals {k1: bytes 01 02} under
                // another comment, but not {k1: bytes 01 02, k2: anything}.
                if (Data.Count != o.Data.Count) return false;
                foreach (var key in Data.Keys)
                    {
                    if (!o.Data.ContainsKey(key)) return false;
                    var mine = Data[key];
                    var other = o.Data[key];
                    if (!Identity.Equals(mine, other))
                        {
                        return false;
                        }
                    }
                return true;
                }
            }
        /// <summary>
        /// Creates the item if needed, then snapshots the source clip's cut points and output name,
        /// the target clip's ID and clones of both identity sets. TranscodeRequired compares
        /// against exactly these values.
        /// </summary>
        public void TranscodeFinished(MediaClip sourceClip, MediaClip targetClip)
            {
            MediaItem i = FindItemBySourceClipID(sourceClip.GID);
            if (i == null)
                {
                i = new MediaItem();
                i.SourceClipID = sourceClip.GID;
                Items.Add(i);
                }
            i.CutInTimeCode = sourceClip.CutInTimeCode;
            i.CutOutTimeCode = sourceClip.CutOutTimeCode;
            i.TargetClipID = targetClip.GID;
            i.OutputFileName = sourceClip.OutputFileName;
            i.TranscodedFileIdentity = i.TargetFileIdentity.Clone();
            i.TranscodedGlobalIdentity = GlobalIdentity.Clone();
            }
        public void SetTargetFileIdentity(MediaClip sourceClip, Guid key, Identity identity)
            {
            MediaItem i = FindItemBySourceClipID(sourceClip.GID);
            if (i == null)
                {
                i = new MediaItem();
                i.SourceClipID = sourceClip.GID;
                // The source file name becomes the comment of the identity set only when the item
                // is first created.
                i.TargetFileIdentity.Comment = sourceClip.FileName;
                i.TargetFileIdentity.Assign(key, identity);
                Items.Add(i);
                }
            else
                {
                i.TargetFileIdentity.Assign(key, identity);
                }
            }
        // ------------ Perfomance helper methods -----------------
        /// <summary>
        /// Return true when the old target clip ID was found to the source clip
        /// </summary>
        public bool TryTargetClipIDFromSource(MediaClip sourceClip, string targetFileName, out Guid targetID)
            {
            MediaItem i = FindItemBySourceClipID(sourceClip.GID);
            if (i != null)
                {
                if (i.TargetClipID != Guid.Empty)
                    {
                    targetID = i.TargetClipID;
                    return true;
                    }
                }
            targetID = Guid.Empty;
            return false;
            }
        public bool TranscodeRequired(MediaClip sourceClip, MediaClip targetClip)
            {
            MediaItem i = FindItemBySourceClipID(sourceClip.GID);
            // When the clip has no item of its own and no target clip is given, its GID is looked
            // up as a target clip ID. This lets a target clip from an earlier export be checked
            // against the item it came from.
            if (i == null && targetClip == null)
                {
                i = FindItemByTargetClipID(sourceClip.GID);
                }
            if (i != null)
                {
                if (sourceClip.CutInTimeCode != i.CutInTimeCode)
                    {
                    return true;
                    }
                if (sourceClip.CutOutTimeCode != i.CutOutTimeCode)
                    {
                    return true;
                    }
                // Only the name without folder and extension counts. For example, "out/a.mov" and
                // "a.mp4" both give "a", so changing only the folder or container needs no
                // transcode.
                if (Path.GetFileNameWithoutExtension(sourceClip.OutputFileName) != Path.GetFileNameWithoutExtension(i.OutputFileName))
                    {
                    return true;
                    }
                // Any key added, removed or replaced through SetTargetFileIdentity since the last
                // TranscodeFinished makes these sets differ.
                if (!Identity.Equals(i.TargetFileIdentity, i.TranscodedFileIdentity))
                    {
                    return true;
                    }
                if (!Identity.Equals(GlobalIdentity, i.TranscodedGlobalIdentity))
                    {
                    return true;
                    }
                return false;
                }
            // A clip that never finished a transcode and is not found by target ID always needs
            // one.
            return true;
            }
        /// <summary>
        /// Shared by all items. Each TranscodeFinished stores a clone, so a single global change
        /// makes the comparison differ for every finished item.
        /// </summary>
        KeyBinIdentity GlobalIdentity = new KeyBinIdentity("Globals");

        public void SetGlobalIdentity(Identity globIdentity, string comment)
            {
            // Always uses Guid.Empty as the key, so repeated calls replace the same entry.
            SetGlobalIdentity(Guid.Empty, globIdentity, comment);
            }
        public void SetGlobalIdentity(Guid key, Identity globIdentity, string comment)
            {
            GlobalIdentity.Assign(key, globIdentity);
            }
        public void SetGlobalIdentity(Guid key, byte[] globIdentity, string comment)
            {
            // A null array removes the key, which also makes the set differ from earlier snapshots
            // that contained it.
            GlobalIdentity.Assign(key, globIdentity, comment);
            }
        }
    }
