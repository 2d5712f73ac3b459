/*
 * Plain status record with public fields and no logic; both static day counts are mutable and
 * shared by all instances.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public class PAUtilStatusInfo
	{
		public static int WarnReactivationDays	= 3;
		public static int WarnExpireDays		= 20;
		
		public int			 NextValidateDaysLeft;
		public DateTime		 ExpireDate;
		public System.Guid	 ErrorReason;
		public ulong		 LastOnlineDateStamp;
		public string		ProductExt;

	}
}
