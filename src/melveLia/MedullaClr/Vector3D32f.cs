/*
 * Three-component float vector whose operators work per component, with a float operand applied to
 * all three components. Squared length and distance avoid a square root, and Contains asks an
 * editor service whether it handles this value type.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr
{
	[DebuggerDisplay( "X:{X}  Y:{Y}  Z:{Z}")]
	public partial struct Vector3D32f
	{
		/// <summary>
		/// The origin (0,0,0), not a null reference; a default-initialized instance compares equal
		/// to it.
		/// </summary>
		public static readonly Vector3D32f Null  = new Vector3D32f( 0, 0, 0);
		/// <summary>
		/// Multiplying by One with the vector * operator leaves every component unchanged.
		/// </summary>
		public static readonly Vector3D32f One   = new Vector3D32f( 1, 1, 1);

		private float	 x;
		private float	 y;
		private float	 z;

		public float X
		{
			get { return x; }
			set { x = value; }
		} 
		public float Y
		{
			get { return y; }
			set { y = value; }
		} 

		public float Z
		{
			get { return z; }
			set { z = value; }
		} 

		public Vector3D32f( float all )
			{ x = all; y = all; z = all; }
	
		public Vector3D32f( float x, float y, float z )
			{ this.x = x; this.y = y; this.z = z; }

		public static float SquareLength( Vector3D32f v )
		{
			return v.x * v.x + v.y * v.y + v.z * v.z;
		}

		/// <summary>
		/// Subtracts per component, then squares: from (1,2,2) to (0,0,0) the difference is
		/// (1,2,2), giving 1+4+4 = 9, the square of distance 3.
		/// </summary>
		public static float SquareDistance( Vector3D32f x, Vector3D32f y )
		{
			Vector3D32f	tmp = new Vector3D32f( x.x - y.x,
										       x.y - y.y,
											   x.z - y.z );
			return SquareLength( tmp );
		}
		/// <summary>
		/// A null service yields false instead of throwing; otherwise the service decides for the
		/// Vector3D32f type code.
		/// </summary>
		public static  new bool Contains( IValueEditorService s )
			{ return s == null ? false : s.Contains( MedullaValueType.Vector3D32f	); }

		/// <summary>
		/// Exact float comparison on all three components: any NaN makes vectors unequal, even to
		/// themselves, while 0 and -0 match.
		/// </summary>
		public static bool operator == ( Vector3D32f x, Vector3D32f y )
			             {  return x.x == y.x && x.y == y.y && x.z == y.z; }

		public static bool operator != ( Vector3D32f x, Vector3D32f y )
							{ return x.x != y.x || x.y != y.y || x.z != y.z; }

		/// <summary>
		/// The scalar is added to each component: (1,2,3)+1 gives (2,3,4).
		/// </summary>
		public static Vector3D32f operator + ( Vector3D32f x, float v )
								{ return new Vector3D32f( x.x + v, x.y + v, x.z + v ); }
		
		public static Vector3D32f operator + ( Vector3D32f x, Vector3D32f y )
								{ return new Vector3D32f( x.x + y.x , x.y + y.y , x.z + y.z  ); }
	
		public static Vector3D32f operator - ( Vector3D32f x ) 
								{ return new Vector3D32f( -x.x , -x.y ,-x.z  ); }

		public static Vector3D32f operator - ( Vector3D32f x, float v )
								{ return new Vector3D32f( x.x - v, x.y - v, x.z - v ); }
		
		public static Vector3D32f operator - ( Vector3D32f x, Vector3D32f y )
								{ return new Vector3D32f( x.x - y.x , x.y - y.y , x.z - y.z  ); }

		public static Vector3D32f operator * ( Vector3D32f x, float v )
								{ return new Vector3D32f( x.x * v, x.y * v, x.z * v ); }
		
		/// <summary>
		/// Per-component product, not a dot or cross product: (1,2,3)*(2,2,2) gives (2,4,6).
		/// </summary>
		public static Vector3D32f operator * ( Vector3D32f x, Vector3D32f y )
								{ return new Vector3D32f( x.x * y.x , x.y * y.y , x.z * y.z  ); }
		
		/// <summary>
		/// Float division, so a zero divisor gives infinities or NaN rather than an exception.
		/// </summary>
		public static Vector3D32f operator / ( Vector3D32f x, float v )
								{ return new Vector3D32f( x.x / v, x.y / v, x.z / v ); }
		
		public override string ToString()
		{
			return String.Format(
				"X:{0}  Y:{1}  Z:{2}",
				x,
				y,
				z);
		}
	}
}
