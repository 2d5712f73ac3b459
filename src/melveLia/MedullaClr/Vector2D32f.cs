/*
 * Two-component float vector whose operators work per component, with a float operand applied to
 * both components. SquareLength and SquareDistance skip the square root, and Contains asks an
 * editor service about this value type.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr
{
	[DebuggerDisplay( "X:{X}  Y:{Y}")]
	public struct Vector2D32f
	{
		/// <summary>
		/// The origin, not a null reference; a default-initialized instance compares equal to it.
		/// </summary>
		public static readonly Vector2D32f Null  = new Vector2D32f( 0, 0 );
		private float	 u;
		private float	 v;

		public float X
		{
			get { return u; }
			set { u = value; }
		} 
		public float Y
		{
			get { return v; }
			set { v = value; }
		} 

		public Vector2D32f( float all )
			{ u = all; v = all; }
	
		public Vector2D32f( float x, float y )
			{ this.u = x; this.v = y; }

		/// <summary>
		/// Sum of squares with no square root, so (3,4) gives 25; compare it against a squared
		/// threshold.
		/// </summary>
		public static float SquareLength( Vector2D32f v )
		{
			return v.u * v.u + v.v * v.v ;
		}

		public static float SquareDistance( Vector2D32f x, Vector2D32f y )
		{
			Vector2D32f	tmp = new Vector2D32f( x.u - y.u, x.v - y.v );
			return SquareLength( tmp );
		}
		/// <summary>
		/// A null service yields false instead of throwing; otherwise the service decides for the
		/// Vector2D32f type code.
		/// </summary>
		public static  new bool Contains( IValueEditorService s )
			{ return s == null ? false : s.Contains( MedullaValueType.Vector2D32f	); }

		/// <summary>
		/// Exact float comparison: a NaN component makes a vector unequal even to itself, while 0
		/// and -0 match.
		/// </summary>
		public static bool operator == ( Vector2D32f x, Vector2D32f y )
			             {  return x.u == y.u && x.v == y.v ; }

		public static bool operator != ( Vector2D32f x, Vector2D32f y )
							{ return x.u != y.u || x.v != y.v ; }

		public static Vector2D32f operator + ( Vector2D32f x, float v )
								{ return new Vector2D32f( x.u + v, x.v + v ); }
		
		public static Vector2D32f operator + ( Vector2D32f x, Vector2D32f y )
								{ return new Vector2D32f( x.u + y.u , x.v + y.v  ); }
	
		public static Vector2D32f operator - ( Vector2D32f x ) 
								{ return new Vector2D32f( -x.u , -x.v  ); }

		public static Vector2D32f operator - ( Vector2D32f x, float v )
								{ return new Vector2D32f( x.u - v, x.v - v ); }
		
		public static Vector2D32f operator - ( Vector2D32f x, Vector2D32f y )
								{ return new Vector2D32f( x.u - y.u , x.v - y.v  ); }

		public static Vector2D32f operator * ( Vector2D32f x, float v )
								{ return new Vector2D32f( x.u * v, x.v * v ); }
		
		/// <summary>
		/// Per-component product, not a dot product: (2,3)*(4,5) gives (8,15).
		/// </summary>
		public static Vector2D32f operator * ( Vector2D32f x, Vector2D32f y )
								{ return new Vector2D32f( x.u * y.u , x.v * y.v  ); }
		
		/// <summary>
		/// Float division, so a zero divisor gives infinities or NaN rather than an exception.
		/// </summary>
		public static Vector2D32f operator / ( Vector2D32f x, float v )
								{ return new Vector2D32f( x.u / v, x.v / v ); }
		
		public override string ToString()
		{
			return String.Format(
				"X:{0}  Y:{1}",
				u,
				v);
		}
	}
}
