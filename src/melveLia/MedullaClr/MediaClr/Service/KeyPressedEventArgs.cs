/*
 * Carries the modifier and key of a received hotkey to subscribers and formats them as text such
 * as a modifier name, a plus sign and the key.
 */
using System;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service {
  public class KeyPressedEventArgs : System.EventArgs {

    public ModifierKeys Modifier;
    public System.Windows.Forms.Keys Key;

    internal KeyPressedEventArgs(ModifierKeys modifier, System.Windows.Forms.Keys key) {

      this.Modifier = modifier;
      this.Key = key;
    }

    public override string ToString() {

      // With no modifier bits set only the key name is returned, for example Keys.F5 alone gives
      // "F5".
      return (((uint)(this.Modifier) == ((uint)0)) ? "" : (this.Modifier.ToString() + "+"))
                          + this.Key.ToString();
    }
  }
}
