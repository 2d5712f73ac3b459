/*
 * Defines an abstract image list component that exposes its images through a nested collection and
 * can report animation state. Image size and colour depth are read and written only through the
 * abstract Core methods, and the count and integer indexer are abstract too. Every other list
 * operation is a protected virtual that throws NotSupportedException until a subclass overrides
 * it. ImageCollection, returned by Images, keeps a reference to its owning list and forwards each
 * call to those members, so the subclass alone decides what the collection supports. Animated and
 * Time raise change events, and Dispose disposes the collection and drops all event subscribers.
 */
namespace ComponentFactory.Krypton.Toolkit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing.Design;


    public abstract class KryptonBaseImageList : Component, IImageList
    {
        private KryptonBaseImageList.ImageCollection mImageCollection;  // Foundation collection for just the images
        private bool mAnimated;     // Animated flag
        private decimal mTime;      // Current time

        protected abstract void SetCoreImageSize (Size size);
        protected abstract void SetCoreColorDepth (ColorDepth colorDepth);
        protected abstract Size GetCoreImageSize ();
        protected abstract ColorDepth GetCoreColorDepth ();
        protected abstract Image this[int index] { get; set; }
        protected abstract int Count { get; }

        /// <summary>
        /// The collection is created once here and the same object is returned by Images for the
        /// whole life of the list.
        /// </summary>
        public KryptonBaseImageList ()
        {
            // Create our basic image collection
            mImageCollection = new KryptonBaseImageList.ImageCollection(this);
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // This clears the collection's owner reference, after which its Count reports 0
                // and its Clear does nothing.
                mImageCollection.Dispose();

                // Release all events assigned to this instance
                ImageChanged = null;
                FormatChanged = null;
                AnimatedChanged = null;
                TimeChanged = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The declared type is IImageCollection, but the object is the nested ImageCollection
        /// bound to this list.
        /// </summary>
        [Browsable(false)]
        public IImageCollection Images { [DebuggerStepThrough] get { return mImageCollection; } }

        [Browsable(false)]
        public Size ImageSize
        {
            // Both accessors forward straight to the subclass. The base class raises no
            // FormatChanged here, so any notice of a size or depth change has to come from the
            // subclass or from a caller of OnFormatChanged.
            [DebuggerStepThrough]
            get { return GetCoreImageSize(); }
            set { SetCoreImageSize(value); }
        }

        [Browsable(false)]
        public ColorDepth ColorDepth
        {
            [DebuggerStepThrough]
            get { return GetCoreColorDepth(); }
            set { SetCoreColorDepth(value); }
        }

        public event EventHandler ImageChanged;
        public event EventHandler FormatChanged;
        public event EventHandler AnimatedChanged;
        public event EventHandler TimeChanged;

        public bool Animated
        {
            [DebuggerStepThrough]
            get { return mAnimated; }
            set
            {
                // The equality check means that assigning the current value raises no
                // AnimatedChanged.
                if (mAnimated != value)
                {
                    mAnimated = value;
                    OnAnimatedChanged(EventArgs.Empty);
                }
            }
        }

        public decimal Time
        {
            [DebuggerStepThrough]
            get { return mTime; }
            set
            {
                // TimeChanged fires only on a real change and only while Animated is true. The new
                // time is stored either way, so switching animation on later does not replay a
                // missed change.
                if (mTime != value)
                {
                    mTime = value;
                    if (Animated)
                        OnTimeChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Defaults for a non-animated list: CanAnimate is false and both preferred values are 1;
        /// an animated subclass overrides them.
        /// </summary>
        public virtual bool CanAnimate { [DebuggerStepThrough]
            get { return false; } }
        public virtual decimal PreferedDuration { [DebuggerStepThrough]
            get { return 1m; } }
        public virtual decimal PreferedFrameRate { [DebuggerStepThrough]
            get { return 1m; } }

        #region Virtual Methods

        /// <summary>
        /// ImageCollection calls the members in this region directly. A subclass that does not
        /// override one of them, for example Add, makes the matching collection call throw
        /// NotSupportedException.
        /// </summary>
        protected virtual void Clear() {
            throw new NotSupportedException();
        }

        protected virtual IEnumerator GetImageEnumerator() {
            throw new NotSupportedException();
        }

        protected virtual int Add(Image item) {
            throw new NotSupportedException();
        }

        protected virtual bool Contains(Image item) {
            throw new NotSupportedException();
        }

        protected virtual bool ContainsKey(string key) {
            throw new NotSupportedException();
        }

        protected virtual void CopyTo(Array array, int arrayIndex) {
            throw new NotSupportedException();
        }

        protected virtual bool IsReadOnly {
            get { throw new NotSupportedException(); }
        }

        protected virtual bool Remove(Image item) {
            throw new NotSupportedException();
        }

        protected virtual int IndexOf(Image item) {
            throw new NotSupportedException();
        }

        protected virtual void Insert(int index, Image item) {
            throw new NotSupportedException();
        }

        protected virtual void RemoveAt(int index) {
            throw new NotSupportedException();
        }

        protected virtual Image this[string key] {
            get { throw new NotSupportedException(); }
        }

        protected virtual StringCollection Keys {
            get { throw new NotSupportedException(); }
        }

        protected virtual void Add(string key, Image image) {
            throw new NotSupportedException();
        }

        protected virtual int IndexOfKey(string key) {
            throw new NotSupportedException();
        }

        protected virtual void RemoveByKey(string key) {
            throw new NotSupportedException();
        }

        #endregion Virtual Methods

        /// <summary>
        /// These raisers are public, so code outside the class can fire the events. Within this
        /// class, only OnAnimatedChanged and OnTimeChanged are ever called.
        /// </summary>
        public virtual void OnFormatChanged(EventArgs e) {
            if (FormatChanged != null)
                FormatChanged(this, e);
        }

        public virtual void OnImageChanged(EventArgs e) {
            if (ImageChanged != null)
                ImageChanged(this, e);
        }

        public virtual void OnAnimatedChanged(EventArgs e) {
            if (AnimatedChanged != null)
                AnimatedChanged(this, e);
        }

        public virtual void OnTimeChanged(EventArgs e) {
            if (TimeChanged != null)
                TimeChanged(this, e);
        }

        /// <summary>
        /// At design time, the Editor attribute opens this collection in the standard Windows Forms
        /// image collection editor.
        /// </summary>
        [Editor("System.Windows.Forms.Design.ImageCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public class ImageCollection : IImageCollection, IList, ICollection, IEnumerable, IDisposable
        {
            // Instance fields
            private KryptonBaseImageList ImageList;

            /// <summary>
            /// The owner is stored as given, and every forwarding member except Count and Clear
            /// dereferences it.
            /// </summary>
            public ImageCollection(KryptonBaseImageList il) {
                ImageList = il;
            }

            public void Dispose() {
                ImageList = null;
            }

            public void Add(Image image) {
                ImageList.Add(image);
            }

            public void Add(string key, Image image) {
                ImageList.Add(key, image);
            }

            public int IndexOfKey(string key) {
                return ImageList.IndexOfKey(key);
            }

            public void RemoveByKey(string key) {
                ImageList.RemoveByKey(key);
            }

            public Image this[int index] {
                [DebuggerStepThrough]
                get { return ImageList[index]; }
                set { ImageList[index] = value; }
            }

            public Image this[string key] {
                [DebuggerStepThrough]
                get { return ImageList[key]; }
            }

            public StringCollection Keys {
                [DebuggerStepThrough]
                get { return ImageList.Keys; }
            }

            /// <summary>
            /// The value is cast to Image, so a non-Image object throws InvalidCastException, while
            /// null passes the cast and reaches the owner as null.
            /// </summary>
            public int Add(object value) {
                return ImageList.Add((Image)value);
            }

            public void Clear() {
                if (ImageList != null)
                    ImageList.Clear();
            }

            /// <summary>
            /// A string is looked up as a key and an Image as an image, so one method answers both
            /// kinds of query. Null or any other type gives false without calling the owner.
            /// </summary>
            public bool Contains(object value) {
                if (value is string)
                    return ImageList.ContainsKey((string)value);
                else if (value is Image)
                    return ImageList.Contains((Image)value);
                else
                    return false;
            }

            /// <summary>
            /// Same dispatch as Contains: a string goes to IndexOfKey and an Image to IndexOf,
            /// while null or any other type gives -1.
            /// </summary>
            public int IndexOf(object value) {
                if (value is string)
                    return ImageList.IndexOfKey((string)value);
                else if (value is Image)
                    return ImageList.IndexOf((Image)value);
                else
                    return -1;
            }

            public void Insert(int index, object value) {
                ImageList.Insert(index, (Image)value);
            }

            /// <summary>
            /// Always reports a growable, writable list; the owner's protected IsReadOnly is never
            /// consulted.
            /// </summary>
            public bool IsFixedSize {
                [DebuggerStepThrough]
                get { return false; }
            }

            public bool IsReadOnly {
                [DebuggerStepThrough]
                get { return false; }
            }

            /// <summary>
            /// Unlike Contains and IndexOf, here null or an unsupported type throws
            /// ArgumentException instead of being ignored.
            /// </summary>
            public void Remove(object value) {
                if (value is string)
                    ImageList.RemoveByKey((string)value);
                else if (value is Image)
                    ImageList.Remove((Image)value);
                else
                    throw new ArgumentException("value");
            }

            public void RemoveAt(int index) {
                ImageList.RemoveAt(index);
            }

            /// <summary>
            /// The explicit IList indexer's setter casts to Image, so assigning a non-Image object
            /// throws InvalidCastException.
            /// </summary>
            object IList.this[int index] {
                [DebuggerStepThrough]
                get { return ImageList[index]; }
                set { ImageList[index] = (Image)value; }
            }

            public void CopyTo(Array array, int index) {
                ImageList.CopyTo(array, index);
            }

            /// <summary>
            /// Returns 0 once Dispose has cleared the owner, instead of calling into the subclass.
            /// </summary>
            public int Count {
                [DebuggerStepThrough]
                get { return ImageList == null ? 0 : ImageList.Count; }
            }

            public bool IsSynchronized {
                [DebuggerStepThrough]
                get { return false; }
            }

            /// <summary>
            /// The owning list is the lock object, so callers that synchronise on SyncRoot lock the
            /// list itself. IsSynchronized stays false because nothing in the collection takes a
            /// lock.
            /// </summary>
            public object SyncRoot {
                [DebuggerStepThrough]
                get { return ImageList; }
            }

            /// <summary>
            /// Enumeration goes to the owner's GetImageEnumerator, which throws
            /// NotSupportedException unless the subclass overrides it.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return ImageList.GetImageEnumerator();
            }
        }
    }
}
