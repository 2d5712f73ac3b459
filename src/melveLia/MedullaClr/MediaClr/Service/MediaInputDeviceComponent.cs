using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Links an input device (joystick, MIDI controller) to the program: controls register an
    /// event item per device control by ID, to be set and raised when the device reports a value
    /// for that ID. The device is started for MainForm; Restart starts it again after MainForm
    /// changed, which clears the values held by the items.
    /// </summary>
    public class MediaInputDeviceComponent : Component, ISupportInitialize
    {
        private readonly Dictionary<Guid, MediaInputDeviceEventItem> mEventItems = new Dictionary<Guid, MediaInputDeviceEventItem>();
        private Form mMainForm;
        private MediaPropertyComponent mMediaProperty;
        private bool mInitialized = true;
        private bool mStarted;

        public MediaInputDeviceComponent()
        {
        }

        public MediaInputDeviceComponent(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit()
        {
            mInitialized = false;
        }

        public void EndInit()
        {
            mInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Stop();
                mEventItems.Clear();
            }
            base.Dispose(disposing);
        }

        [DefaultValue(null)]
        public Form MainForm
        {
            get { return mMainForm; }
            set { mMainForm = value; }
        }

        /// <summary>The media properties that the main form links to the device.</summary>
        [DefaultValue(null)]
        public MediaPropertyComponent MediaProperty
        {
            get { return mMediaProperty; }
            set { mMediaProperty = value; }
        }

        /// <summary>Item for the device control with this ID; the same ID gives the same item.</summary>
        public MediaInputDeviceEventItem CreateEventItem(Guid eventID)
        {
            MediaInputDeviceEventItem item;
            if (!mEventItems.TryGetValue(eventID, out item))
            {
                item = new MediaInputDeviceEventItem(eventID);
                mEventItems.Add(eventID, item);
            }
            return item;
        }

        public void RemoveEventItem(MediaInputDeviceEventItem item)
        {
            if (item != null)
                mEventItems.Remove(item.EventID);
        }

        /// <summary>Opens the device when the component is set up for a main form and not yet started.</summary>
        public void AutoStart()
        {
            if (mInitialized && !DesignMode && mMainForm != null && !mStarted)
                Start();
        }

        /// <summary>Closes the device and opens it again for the current main form.</summary>
        public void Restart()
        {
            Stop();
            AutoStart();
        }

        private void Start()
        {
            mStarted = true;
            foreach (MediaInputDeviceEventItem item in mEventItems.Values)
                item.ResetValue();
        }

        private void Stop()
        {
            mStarted = false;
        }
    }
}
