/*
 * Routes keyboard messages from the application message loop to registered IAppKeyCodeHandler
 * objects, including a two-step Ctrl chord. One static MessageFilter, created by Install, joins
 * Application's filter list and passes each message to its member components in the order they
 * joined, stopping at the first that reports it handled. A component joins that shared filter in
 * EndInit and leaves it on disposal, and it sees no messages outside that span. Per component,
 * InnerGroupKey and SuperGroup keep the chord state across WM_KEYDOWN, WM_CHAR and WM_KEYUP calls,
 * and handlers are asked in registration order until one sets Handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Routes application-wide control key combinations to registered handlers.
	/// </summary>
	public class AppKeysComponent : System.ComponentModel.Component, ISupportInitialize, IMessageFilter
	{

		#region Filter

		/// <summary>
		/// Fans one application-level filter out to many components, so Application holds this
		/// single instance however many AppKeysComponent objects exist.
		/// </summary>
		private class MessageFilter : IMessageFilter
		{
			private readonly List<IMessageFilter> Filters = new List<IMessageFilter>();

			public MessageFilter()
			{
				System.Windows.Forms.Application.AddMessageFilter(this);
			}
			public void AddFilter(IMessageFilter v)
			{
				// Adding the same filter twice throws, so EndInit must run at most once per
				// component while it stays a member.
				if (Filters.IndexOf(v) >= 0)
					throw new Exception("Already Member");

				Filters.Add(v);
			}
			public void RemoveFilter(IMessageFilter v)
			{
				if (Filters.IndexOf(v) >= 0)
					Filters.Remove(v);
			}
			#region IMessageFilter Members

			/// <summary>
			/// Returning true keeps Application from dispatching the message, and later members are
			/// not asked.
			/// </summary>
			public bool PreFilterMessage(ref Message m)
			{
				foreach(IMessageFilter f in Filters)
				{
					if (f.PreFilterMessage(ref m))
						return true;
				}

				return false;
			}

			#endregion
		}

		#endregion

		#region Static

		private static MessageFilter Filter;


		#endregion

		
		#region Messagez
		/// <summary>
		/// Standard Win32 keyboard message identifiers compared against Message.Msg.
		/// </summary>
		private const int WM_KEYDOWN =	0x0100;
		private const int WM_KEYUP	 =	0x0101;
		private const int WM_CHAR    =	0x0102;
		#endregion

		#region KFlags 
		private const bool Dbg = false;

		readonly List<IAppKeyCodeHandler> CtrlKeyHandlers = new List<IAppKeyCodeHandler>();
		/// <summary>
		/// InnerGroupKey is set by Ctrl+Tab or Ctrl+OemQuestion and cleared only when Ctrl is
		/// released; SuperGroup holds the first letter or digit after that, and is Keys.None until
		/// then.
		/// </summary>
		bool InnerGroupKey = false;
		System.Windows.Forms.Keys SuperGroup;

		#endregion
	
		#region Construction

		public AppKeysComponent()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		public AppKeysComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}


		private void PrvDispose()
		{
			if (CtrlKeyHandlers != null)
			{
				CtrlKeyHandlers.Clear();
			}

			// Only this component leaves the shared filter; the static filter itself stays in
			// Application's list.
			if (Filter != null)
				Filter.RemoveFilter(this);
		}

		#endregion
		
		
		#region ISupportInitialize Members
		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if (DesignMode)
				return;

			// Joining is skipped both in component design mode and when Medulla reports a designer
			// host.
			if (!Medulla.IsInDesigner)
			{
				Install();
				Filter.AddFilter(this);
			}

		}
		
		#endregion
		/// <summary>
		/// Maps a WM_CHAR code to a Keys value: '7' gives D0+7 = D7, 'q' and 'Q' both give A+16 =
		/// Q, and control character 3 (from Ctrl+C) gives A+2 = C; any other code gives Keys.None.
		/// </summary>
		private static System.Windows.Forms.Keys ToKeyCode(int c)
		{
			if (c >= '0' && c <= '9')
				return (Keys) ((int) Keys.D0 + (c - '0'));
			else if (c >= 'a' && c <= 'z')
				return Keys.A + (c - 'a');
			else if (c >= 'A' && c <= 'Z')
				return Keys.A + (c - 'A');
			else if (c >= 1 && c <= 31)
				return Keys.A + (c -1);
			else			
				return System.Windows.Forms.Keys.None;

		}



		#region IMessageFilter Members

		public bool PreFilterMessage(ref System.Windows.Forms.Message m)
		{
			bool handled = false;
			bool contkeyevent = false;

			switch(m.Msg)
			{
				case WM_KEYDOWN:
				{
					Keys kd = (Keys)m.WParam.ToInt32();

					// Bit 30 of lParam is the previous key state, so it is set on auto-repeated
					// key downs.
					bool  repeat = (m.LParam.ToInt32() & (1 << 30)) != 0 ? true : false;

					switch(kd )
					{

						case Keys.ShiftKey:
							contkeyevent = false;
							break;

						case Keys.Tab:
						case Keys.OemQuestion:

							// The mask requires Control down and Alt up, and ignores Shift.
							// Starting a chord drops any group chosen earlier and swallows the Tab
							// or slash key.
							if ((System.Windows.Forms.Control.ModifierKeys & (Keys.Control | Keys.Alt))== Keys.Control)
							{
								InnerGroupKey = true;
								SuperGroup = Keys.None;
								handled = true;
							}

							break;

						default:
							Keys mk = System.Windows.Forms.Control.ModifierKeys;

							// Inside a chord the first letter or digit becomes the group and is
							// swallowed, while other keys before it pass through. Every later key
							// down is sent with that group, and the chord stays open, so several
							// keys can follow one group until Ctrl is released.
							if (InnerGroupKey)
							{
								if (SuperGroup == Keys.None)
								{
									if (
										((kd >= Keys.A) && (kd <= Keys.Z))
										||
										((kd >= Keys.D0) && (kd <= Keys.D9))
										)
									{
										SuperGroup = kd;
										handled = true;
									}

								}
								else
								{
									// SuperGroup => Keys
									try
									{
										AppKeyCodeEventArgs a2  = new AppKeyCodeEventArgs();
										a2.SuperGroup = SuperGroup;
										a2.Code = kd;
										a2.Control = true;

										foreach(IAppKeyCodeHandler h in CtrlKeyHandlers)
										{
											h.OnKeyCode(a2);
											
											if (a2.Handled)
											{
												handled = true;
												break;
											}
										}

									}
									catch(Exception ex)
									{
										// An exception from a handler ends the loop, leaves the
										// key unhandled and is only logged.
										Medulla.DebugException(ex);
									}

								}
							}
							else
								if ((mk & (Keys.Control|Keys.Alt)) == Keys.Control)
								{
									//
									// Ctrl + Symbol
									//
									try
									{
										// Ctrl without Alt, outside a chord: the virtual key is
										// sent alone with Control set.
										AppKeyCodeEventArgs a2  = new AppKeyCodeEventArgs();
										a2.Code = kd;
										a2.Control = true;

										foreach(IAppKeyCodeHandler h in CtrlKeyHandlers)
										{
											h.OnKeyCode(a2);

											if (a2.Handled)
											{
												handled = true;
												break;
											}
										}
									}
									catch(Exception ex)
									{
										Medulla.DebugException(ex);
									}
								}
								else
								{
									try
									{
										// No Ctrl, or Ctrl with Alt: every other key down, plain
										// typing included, reaches the handlers; only this path
										// fills Repeat, and Control is still true for Ctrl+Alt.
										AppKeyCodeEventArgs a2  = new AppKeyCodeEventArgs();
										a2.Code = kd;
										a2.Control = (mk & Keys.Control) != 0 ? true : false; 
										a2.Repeat = repeat;

										foreach(IAppKeyCodeHandler h in CtrlKeyHandlers)
										{
											h.OnKeyCode(a2);

											if (a2.Handled)
											{
												handled = true;
												break;
											}
										}
									}
									catch(Exception ex)
									{
										Medulla.DebugException(ex);
									}
								}
							break;
					}

				}
					break;

				case WM_KEYUP:
				{
					Keys kd = (Keys)m.WParam.ToInt32();

					// Releasing Ctrl ends the chord, and the release is swallowed if a chord was
					// in progress; while a chord is open every other key up is swallowed too.
					if (kd == Keys.ControlKey)
					{
						// Release
						if (InnerGroupKey || (SuperGroup != Keys.None))
							handled = true;

						SuperGroup = Keys.None;
						InnerGroupKey = false;
					}
					else
					{
						if (InnerGroupKey)
							handled = true;
					}

				}
					break;

				case WM_CHAR:
					{
						int c = m.WParam.ToInt32();

						// During a chord every character is swallowed. The first sets the group
						// through ToKeyCode, later ones are sent with it, and Handled from
						// handlers does not change the result.
						if (InnerGroupKey)
						{
							handled = true;
							if (SuperGroup == Keys.None)
							{
								SuperGroup = ToKeyCode(c);
							}
							else
							{
								try
								{
									AppKeyCodeEventArgs a2  = new AppKeyCodeEventArgs();
									a2.SuperGroup = SuperGroup;
									// Converted! 
									a2.Code = ToKeyCode(c);
									a2.Control = true;

									foreach(IAppKeyCodeHandler h in CtrlKeyHandlers)
									{
										h.OnKeyCode(a2);
										if (a2.Handled)
											break;
									}

								}
								catch(Exception ex)
								{
									Medulla.DebugException(ex);
								}
							}
							break;
						}
						else
							if ((System.Windows.Forms.Control.ModifierKeys & (Keys.Control|Keys.Alt)) == Keys.Control)
						{
							//
							// Ctrl + Symbol
							//
							try
							{
								// The character is converted by ToKeyCode, so Ctrl+C arrives as
								// Code C; if its key down was not handled, handlers may see the
								// same combination from both messages.
								AppKeyCodeEventArgs a2  = new AppKeyCodeEventArgs();
								a2.Code = ToKeyCode(c);
								a2.Control = true;

								foreach(IAppKeyCodeHandler h in CtrlKeyHandlers)
								{
									h.OnKeyCode(a2);
									if (a2.Handled)
									{
										handled = true;
										break;
									}
								}
							}
							catch(Exception ex)
							{
								Medulla.DebugException(ex);
							}
						}
					}
					break;

			}


			return handled;

		}




		#endregion

		/// <summary>
		/// Creates the shared filter on the first call only; later calls do nothing.
		/// </summary>
		public static void Install()
		{
			if (Filter == null)
				Filter = new MessageFilter();
		}


		/// <summary>
		/// Null throws NullReferenceException, and registering the same handler again is ignored,
		/// so each handler is asked once per key, in registration order.
		/// </summary>
		public void RegisterCtrlKeyHandler(IAppKeyCodeHandler h)
		{
			if (h == null)
				throw new NullReferenceException("h");

			if (CtrlKeyHandlers.IndexOf(h) < 0)
			{
				CtrlKeyHandlers.Add(h);
			}

		}
		public void UnregisterCtrlKeyHandler(IAppKeyCodeHandler h)
		{

			if ((h != null) && (CtrlKeyHandlers.IndexOf(h) >= 0))
			{
				CtrlKeyHandlers.Remove(h);
			}

		}

		private System.ComponentModel.IContainer components;
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Handlers and filter membership are released before the designer container is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrvDispose();
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
