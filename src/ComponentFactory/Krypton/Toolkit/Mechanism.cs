/*
 * Reports whether Shift or Control is held down right now; either key alone is enough.
 */
#region Using Directives

using System.Windows.Forms;

#endregion


namespace ComponentFactory.Krypton.Toolkit
{
    public static class Mechanism
    {
        public static bool MultipleMenuItemClickPossible()
        {
            bool possible = false;
            if ((Control.ModifierKeys & (Keys.Shift | Keys.Control)) != 0)
                possible = true;
            return possible;
        }
    }
}
