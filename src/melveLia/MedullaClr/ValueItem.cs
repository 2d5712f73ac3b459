/*
 * Pairs a Guid key with any object value; the int constructor ignores its argument, giving
 * Guid.Empty and null.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public struct ValueItem 
	{
		public System.Guid		 Key;
		public System.Object	 Value;

		public ValueItem( int all )
		{
			Key		= Guid.Empty;
			Value	= null;
		}
		
		public ValueItem( System.Guid key, System.Object value )
		{
			Key		= key;
			Value	= value;	
		}
	}
}
