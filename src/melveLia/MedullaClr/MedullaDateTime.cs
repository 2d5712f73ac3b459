using System;

namespace melveLia.MedullaClr
{
	public struct MedullaDateTime
	{
		/// <summary>
		/// Flags are all bits set, so the offset bit is also set, while ticks and offset are zero.
		/// </summary>
		public static readonly MedullaDateTime Disabled	= new MedullaDateTime( 0, 0xFFFFFFFF, 0);
		public long						 Ticks;
		public long						 GmtOffset;
		public uint						 Flags;
		public MedullaDateTime( long ticks , uint flags, long gmt )
		{
			Ticks			= ticks;
			Flags			= flags;
			GmtOffset		= gmt;
		}
		/// <summary>
		/// Ten million ticks make one second; subtracting the negated product adds v seconds, so
		/// 1.5 adds 15,000,000 ticks.
		/// </summary>
		public void AddSeconds( double v )
		{
			const double  negativeTicksPerSecond = -10000000.0;
			Ticks -= (long) (v * negativeTicksPerSecond);
		}

		public string GmtOffsetText()
		{
			string text = "";
			const uint	haveGmtOffset = 1;
			if( (Flags & haveGmtOffset) !=0 )
			{
				// 600,000,000 ticks are one minute; an offset of -330 minutes prints "-05:30".
				const long ticksPerMinute	= 600000000;
				Int32	 mins				= (int) (GmtOffset / ticksPerMinute);
				Int32	 sign				= Math.Sign( mins );
				Int32	 gmtMinutes			= Math.Abs( mins ) % 60;
				Int32	 gmtHours			= Math.Abs( mins ) / 60;
				const string signPos		= "+";
				const string signNeg		= "-";
				var  sign_prefix = sign >= 0 ? signPos : signNeg ;
				text = String.Format( "{0}{1:00}:{2:00}" , sign_prefix , gmtHours , gmtMinutes );
			}
			return text;
		}

		/// <summary>True for Disabled (all flags set) and for a date without ticks.</summary>
		public static bool IsDisabledOrInvalid( MedullaDateTime v )
		{
			return v.Flags == 0xFFFFFFFF || v.Ticks <= 0;
		}

		/// <summary>
		/// The date as the clock showed it where it was taken: ticks are universal time, moved by
		/// the GMT offset when there is one, else shown in this computer's time zone.
		/// </summary>
		public DateTime ToLocaleDateTime()
		{
			const uint haveGmtOffset = 1;
			if( (Flags & haveGmtOffset) != 0 )
				return new DateTime( Ticks + GmtOffset , DateTimeKind.Unspecified );
			return new DateTime( Ticks , DateTimeKind.Utc ).ToLocalTime();
		}

		/// <summary>Local date and time with the GMT offset, e.g. "5/3/2021 14:02:11 +02:00".</summary>
		public string ToHumanLTZ()
		{
			DateTime d = ToLocaleDateTime();
			return ( d.ToShortDateString() + " " + d.ToLongTimeString() + " " + GmtOffsetText() ).TrimEnd();
		}

		/// <summary>
		/// Equality compares Ticks only, ignoring offset and flags.
		/// </summary>
		public static  new bool Equals( MedullaDateTime a , MedullaDateTime b ) { return a.Ticks == b.Ticks; }
		public bool Equals( MedullaDateTime v ) { return Ticks == v.Ticks; }
	
	}


}
