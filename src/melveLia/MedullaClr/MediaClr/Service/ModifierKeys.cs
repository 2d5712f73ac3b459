/*
 * Bit flags combined with OR; for example, Control | Shift is 0x0006.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	[Flags]
	public enum ModifierKeys : uint
	{
		None = 0x0000,
		Alt = 0x0001,
		Control = 0x0002,
		Shift = 0x0004,
		Win = 0x0008
	}
}
