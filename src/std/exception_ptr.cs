/*
 * Native exception_ptr of fixed 16-byte size, copied and released through Module1 helpers.
 */
namespace std
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Diagnostics;
	using System.Security;

	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass]
	unsafe struct exception_ptr
	{

		[SecuritySafeCritical]
		[DebuggerStepThrough]
		static public void CopyFrom(exception_ptr* target, exception_ptr* source)
		{
			// A null target is skipped; source is passed on unchecked.
			if (target != null)
			{
				Module1.apq(target, source);
			}
		}

		[SecuritySafeCritical]
		[DebuggerStepThrough]
		static public void Release(exception_ptr* target) => Module1.app(target);

		/// <summary>
		/// Declares only 8 bytes; Size = 16 reserves the full native size.
		/// </summary>
		private long data;
	}
	
}
