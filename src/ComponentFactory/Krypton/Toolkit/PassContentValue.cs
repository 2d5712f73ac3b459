/*
 * Forwards the IContentValues queries to a replaceable inner source and raises ContentValueChanged
 * whenever a different inner reference is assigned. A view can therefore keep one content object
 * while what it shows is swapped. With no inner source, the image and texts are null and the
 * transparent color is Color.Empty.
 */
#region Using Directives

using System;
using System.Drawing;

#endregion

namespace ComponentFactory.Krypton.Toolkit
{
    public class PassContentValue : IContentValues, IDisposable
    {
        private IContentValues mValue;

        public event EventHandler ContentValueChanged;

        public IContentValues ContentValue
        {
            get
            {
                return mValue;
            }
            set
            {
                // The comparison is by reference, so assigning the same object again raises
                // nothing.
                if (mValue != value)
                {
                    mValue = value;
                    OnContentValueChanged(EventArgs.Empty);
                }
            }
        }

        public Image GetImage(PaletteState state)
        {
            if (ContentValue == null)
                return null;
            return ContentValue.GetImage(state);
        }

        public Color GetImageTransparentColor(PaletteState state)
        {
            if (ContentValue == null)
                return Color.Empty;
            return ContentValue.GetImageTransparentColor(state);
        }

        public string GetShortText()
        {
            if (ContentValue == null)
                return null;
            return ContentValue.GetShortText();
        }

        public string GetLongText()
        {
            if (ContentValue == null)
                return null;
            return ContentValue.GetLongText();
        }

        public virtual void OnContentValueChanged(EventArgs e)
        {
            if (ContentValueChanged != null)
                ContentValueChanged(this, e);
        }

        /// <summary>
        /// Drops subscribers and the inner source without disposing the inner source.
        /// </summary>
        public void Dispose()
        {
            ContentValueChanged = null;
            mValue = null;
        }
    }
}
