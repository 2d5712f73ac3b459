using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Holds the one media that is open for a bin's caret clip or a view, with the GID of the
    /// clip it belongs to. Opening, closing and handing over media raise MediaChanged; a failed
    /// open or a missing file sets ErrorText and raises ErrorTextChanged. While media is open,
    /// PropertyTick is raised on a timer so that listeners can poll its properties.
    /// </summary>
    public class MediaServiceComponent : Component
    {
        /// <summary>What the user can do about the current error.</summary>
        public enum ErrorExtensionType
        {
            None = 0,
            InstallRecommendedCodecs
        }

        private ISuperMedia mMedia;
        private bool mOwnsMedia;
        private Guid mMediaID = Guid.Empty;
        private string mFileName = string.Empty;
        private string mErrorText = string.Empty;
        private ErrorExtensionType mErrorExtension = ErrorExtensionType.None;
        private bool mWaiting;
        private string mName;
        private System.Windows.Forms.Timer propertyTimer;

        public event EventHandler MediaChanged;
        public event EventHandler ErrorTextChanged;
        public event EventHandler WaitingChanged;
        public event EventHandler PropertyTick;

        #region Construction and Destruction

        public MediaServiceComponent()
        {
            PrvInit();
        }

        public MediaServiceComponent(IContainer container)
        {
            container.Add(this);
            PrvInit();
        }

        private void PrvInit()
        {
            propertyTimer = new System.Windows.Forms.Timer();
            propertyTimer.Interval = 250;
            propertyTimer.Tick += propertyTimer_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close(true);
                propertyTimer.Dispose();
                MediaChanged = null;
                ErrorTextChanged = null;
                WaitingChanged = null;
                PropertyTick = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        [DefaultValue(null)]
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ISuperMedia Media
        {
            get { return mMedia; }
        }

        /// <summary>GID of the clip whose media is open; Guid.Empty when the media belongs to no clip.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid MediaID
        {
            get { return mMediaID; }
            set { mMediaID = value; }
        }

        /// <summary>File of the media last opened or tried, also when it could not be opened.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FileName
        {
            get { return mFileName; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ErrorText
        {
            get { return mErrorText; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ErrorExtensionType ErrorExtension
        {
            get { return mErrorExtension; }
        }

        /// <summary>Set by long operations on the media, e.g. a transcode, so that the UI can show it.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Waiting
        {
            get { return mWaiting; }
            set
            {
                if (mWaiting != value)
                {
                    mWaiting = value;
                    OnWaitingChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Events

        public void OnMediaChanged(EventArgs e)
        {
            if (MediaChanged != null)
                MediaChanged(this, e);
        }

        protected void OnErrorTextChanged(EventArgs e)
        {
            if (ErrorTextChanged != null)
                ErrorTextChanged(this, e);
        }

        protected void OnWaitingChanged(EventArgs e)
        {
            if (WaitingChanged != null)
                WaitingChanged(this, e);
        }

        private void propertyTimer_Tick(object sender, EventArgs e)
        {
            if (mMedia != null && PropertyTick != null)
                PropertyTick(this, EventArgs.Empty);
        }

        #endregion

        #region Open and Close

        /// <summary>True when the media of this clip is the one open here.</summary>
        public bool IsClipLoaded(MediaClip clip)
        {
            return clip != null && mMedia != null && mMediaID == clip.GID;
        }

        /// <summary>True when the clip's file, or folder of an image sequence, exists.</summary>
        public bool CanOpenPathExistsCheck(MediaClip clip)
        {
            if (clip == null || string.IsNullOrEmpty(clip.FileName))
                return false;
            return File.Exists(clip.FileName) || Directory.Exists(clip.FileName);
        }

        /// <summary>
        /// Opens the clip's file with its crypt settings and properties in place of the current
        /// media. A file that cannot be opened gives Error with the codec error; a file that opens
        /// but is unusable gives Error with the reason as error text.
        /// </summary>
        public MediaClip.StatusType OpenFromFileName(MediaClip clip)
        {
            if (clip == null)
                throw new ArgumentNullException("clip");

            OpenMediaParam p = new OpenMediaParam(clip.FileName, clip.CryptType, clip.CryptKey);
            p.Properties = clip.PropertiesToArray();

            SuperMedia media = null;
            string error = null;
            ErrorExtensionType extension = ErrorExtensionType.None;
            try
            {
                media = SuperMedia.FromPath(p);
                if (media == null)
                {
                    error = Localize.Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC;
                    extension = ErrorExtensionType.InstallRecommendedCodecs;
                }
            }
            catch (Exception exc)
            {
                Medulla.VerboseException(exc);
                error = exc.Message;
            }

            PrvSetMedia(media, true, media != null ? clip.GID : Guid.Empty, clip.FileName, true);
            PrvSetError(error, extension);
            return media != null ? MediaClip.StatusType.Ready : MediaClip.StatusType.Error;
        }

        /// <summary>Takes media opened elsewhere; it stays the caller's to close.</summary>
        public void OpenMedia(ISuperMedia media)
        {
            PrvSetMedia(media, false, Guid.Empty, media != null ? media.Path : string.Empty, true);
            PrvSetError(null, ErrorExtensionType.None);
        }

        /// <summary>Opens a further media of this file apart from the one held here; the caller closes it.</summary>
        public ISuperMedia CreateMedia(string fileName)
        {
            return SuperMedia.FromPath(fileName);
        }

        /// <summary>Closes the held media and the error shown for it.</summary>
        public void Close()
        {
            Close(true);
        }

        /// <summary>
        /// Lets go of the held media; with closeMedia false media that this service opened itself
        /// is left open for whoever holds it too.
        /// </summary>
        public void Close(bool closeMedia)
        {
            PrvSetMedia(null, false, Guid.Empty, mFileName, closeMedia);
            PrvSetError(null, ErrorExtensionType.None);
        }

        /// <summary>Closes the media and reports that the clip's file is not there.</summary>
        public void SetError_MediaOffline(string fileName)
        {
            Close(true);
            mFileName = fileName ?? string.Empty;
            PrvSetError(Localize.Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC
                + Environment.NewLine + mFileName, ErrorExtensionType.None);
        }

        /// <summary>
        /// Holds the given media in place of the current one; with closeOld the media that this
        /// service opened itself is closed when it is let go.
        /// </summary>
        private void PrvSetMedia(ISuperMedia media, bool ownsMedia, Guid mediaID, string fileName, bool closeOld)
        {
            ISuperMedia old = mMedia;
            bool oldOwned = mOwnsMedia;
            mMedia = media;
            mOwnsMedia = media != null && ownsMedia;
            mMediaID = mediaID;
            mFileName = fileName ?? string.Empty;
            propertyTimer.Enabled = media != null && !DesignMode;
            if (old != media)
            {
                // Listeners let go of the old media first, then it is closed.
                OnMediaChanged(EventArgs.Empty);
                if (closeOld && oldOwned && old != null)
                    old.Close();
            }
        }

        private void PrvSetError(string text, ErrorExtensionType extension)
        {
            text = text ?? string.Empty;
            if (mErrorText != text || mErrorExtension != extension)
            {
                mErrorText = text;
                mErrorExtension = extension;
                OnErrorTextChanged(EventArgs.Empty);
            }
        }

        #endregion

        #region File Checks

        /// <summary>
        /// A fast check without opening: the file exists and its suffix is one of the known media
        /// suffixes, or the path is a folder (an image sequence).
        /// </summary>
        public static bool QuickCanLoadCheck(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            if (Directory.Exists(path))
                return true;
            if (!File.Exists(path))
                return false;
            string suffix = Path.GetExtension(path).ToLowerInvariant();
            if (suffix.Length == 0)
                return false;
            foreach (string mask in MedullaMedia.MediaSuffixPattern.Split(';'))
            {
                if (mask.Trim().ToLowerInvariant() == "*" + suffix)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds numbered still images of one sequence (same folder, name and suffix, the number
        /// going up by one) and puts the first image in the place of the whole run. Videos and
        /// single images stay as they are; keepAllFrames true leaves every image in the list.
        /// </summary>
        public static string[] ConvertImageSequenceFileNames(string[] fileNames, bool keepAllFrames)
        {
            if (fileNames == null)
                throw new ArgumentNullException("fileNames");
            if (keepAllFrames)
                return fileNames;

            List<string> result = new List<string>();
            string runKey = null;
            long runNumber = 0;
            foreach (string fileName in fileNames)
            {
                string key;
                long number;
                if (IsImageFile(fileName) && SplitFrameNumber(fileName, out key, out number))
                {
                    if (runKey != null && string.Equals(key, runKey, StringComparison.OrdinalIgnoreCase) && number == runNumber + 1)
                    {
                        runNumber = number;
                        continue;
                    }
                    runKey = key;
                    runNumber = number;
                }
                else
                    runKey = null;
                result.Add(fileName);
            }
            return result.ToArray();
        }

        private static bool IsImageFile(string fileName)
        {
            string suffix = Path.GetExtension(fileName).ToLowerInvariant();
            if (suffix.Length == 0)
                return false;
            return Array.IndexOf(MedullaMedia.ImageSuffixPattern.ToLowerInvariant().Split(';'), "*" + suffix) >= 0;
        }

        /// <summary>Splits "dir\name0012.png" into the key "dir\name|.png" and the number 12.</summary>
        private static bool SplitFrameNumber(string fileName, out string key, out long number)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            Match m = Regex.Match(name, @"^(.*?)(\d+)$");
            key = null;
            number = 0;
            if (!m.Success || !long.TryParse(m.Groups[2].Value, out number))
                return false;
            key = Path.Combine(Path.GetDirectoryName(fileName) ?? string.Empty, m.Groups[1].Value) + "|" + Path.GetExtension(fileName);
            return true;
        }

        #endregion
    }
}
