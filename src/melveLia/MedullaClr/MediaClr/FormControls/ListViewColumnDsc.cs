/*
 * Describes one list view column: its header text, a default width and a Guid identifying it, all
 * set together by the constructor.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public struct ListViewColumnDsc
    {
        public String Text;
        public Int32 DefaultWidth;
        public Guid ID;

        public ListViewColumnDsc(
            String text,
            Guid id,
            Int32 width)
        {
            Text = text;
            ID = id;
            DefaultWidth = width;
        }
    }
}
