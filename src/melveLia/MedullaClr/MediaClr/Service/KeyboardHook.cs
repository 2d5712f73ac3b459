/*
 * Registers system-wide hotkeys through user32 and raises KeyPressed when one fires. A private
 * message-only NativeWindow owns the handle that every hotkey is registered against. Its WndProc
 * decodes WM_HOTKEY and raises its own event, which the outer class forwards to its subscribers.
 * Hotkey ids are handed out in sequence from 1. Dispose unregisters that whole range before it
 * destroys the window, because the handle must still exist for UnregisterHotKey.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using melveLia;

namespace melveLia.MedullaClr.MediaClr.Service {
  public sealed class KeyboardHook : IDisposable {
    /// <summary>
    /// Created with the hook, so its handle is valid before any RegisterHotKey call.
    /// </summary>
    Window mHookWindow = new Window();

    public KeyboardHook() {

      this.mHookWindow.KeyPressed += new EventHandler<KeyPressedEventArgs>(mHookWindow_KeyPressed);
    }

    public void Dispose() {
      // Detaching first and clearing KeyPressed keep late messages from reaching subscribers
      // during teardown.
      this.mHookWindow.KeyPressed -= new EventHandler<KeyPressedEventArgs>(mHookWindow_KeyPressed);
      this.KeyPressed = null;
      int currentId = this.mCurrentId;

      // Ids run from mCurrentId down to 1, covering every id RegisterHotKey handed out, including
      // ones whose registration failed. With mCurrentId 3 the ids 3, 2 and 1 are unregistered.
      while(currentId > 0) {
        UnregisterHotKey(this.mHookWindow.Handle, currentId--);
      }
      this.mHookWindow.Dispose();
    }

    void mHookWindow_KeyPressed(object sender, KeyPressedEventArgs e) {
      OnKeyPressed(e);
    }

    public event EventHandler<KeyPressedEventArgs> KeyPressed;

    public void OnKeyPressed(KeyPressedEventArgs e) {
      var handler = this.KeyPressed;
      if(handler != null) {
        handler.Invoke(this, e);
      }
    }

    /// <summary>
    /// Last hotkey id handed out; 0 means none has been registered.
    /// </summary>
    int mCurrentId;

    public bool RegisterHotKey(ModifierKeys modifier, System.Windows.Forms.Keys key) {
      // The id is incremented before the call, so the first hotkey gets id 1 and a failed
      // registration still uses up its id.
      mCurrentId++;

      return RegisterHotKey(this.mHookWindow.Handle, this.mCurrentId, (uint)modifier, (uint)key);
    }

    [DllImport("user32.dll")]
    extern static bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);
    [DllImport("user32.dll")]
    extern static bool UnregisterHotKey(IntPtr hWnd, int id);

    /// <summary>
    /// Message-only window whose handle receives WM_HOTKEY for all registrations made by the outer
    /// hook.
    /// </summary>
    private sealed class Window : NativeWindow, IDisposable {
      private static int WM_HOTKEY = 0x0312;
      private int RepeatCount;

      public Window() {

        // Default CreateParams give a window that is never shown and exists only to receive
        // messages.
        this.CreateHandle(new CreateParams());
        Application.Idle += new EventHandler(Application_Idle);
      }

      public void Dispose() {
        Application.Idle -= new EventHandler(Application_Idle);
        this.KeyPressed = null;
        this.DestroyHandle();
      }

      /// <summary>
      /// Resets the burst counter each time the message loop goes idle, so the limit in WndProc
      /// applies per burst of messages.
      /// </summary>
      void Application_Idle(object sender, EventArgs e) {
        this.RepeatCount = 0;
      }

      public event EventHandler<KeyPressedEventArgs> KeyPressed;

      protected override void WndProc(ref Message m) {

        base.WndProc(ref m);

        if(m.Msg == WM_HOTKEY) {

          // WM_HOTKEY puts the virtual key in the high word of lParam and the modifier flags in
          // the low word.
          Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
          ModifierKeys modifier = (ModifierKeys)((int)m.LParam & 0xFFFF);

          // Only the first three hotkey messages between idle periods are delivered; later ones,
          // for example from auto-repeat, are dropped.
          this.RepeatCount++;
          if(this.RepeatCount > 3) {
            return;
          }

          var handler = this.KeyPressed;
          if(handler == null) {
            return;
          }
          try {
            handler.Invoke(this, new KeyPressedEventArgs(modifier, key));
          } catch(Exception exc) {
            Medulla.DebugException(exc);
          }
        }
      }
    }
  }
}
