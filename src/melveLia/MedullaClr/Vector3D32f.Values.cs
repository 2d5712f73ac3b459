using System;

namespace melveLia.MedullaClr
{
	/// <summary>
	/// Reading and writing the vector as the value of a value editor: three floats X, Y, Z under
	/// MedullaValueType.Vector3D32f.
	/// </summary>
	public partial struct Vector3D32f
	{
		/// <summary>Reads the editor's vector; an editor without one leaves the value as it is.</summary>
		public unsafe void ReadFrom( ValueEditor e )
		{
			if( !Contains( e ) )
				return;
			float* v = stackalloc float[3];
			e.GetData( MedullaValueType.Vector3D32f, new IntPtr( v ), 3 * sizeof( float ) );
			x = v[0]; y = v[1]; z = v[2];
		}

		public unsafe void WriteTo( ValueEditor e )
		{
			float* v = stackalloc float[3];
			v[0] = x; v[1] = y; v[2] = z;
			e.SetData( MedullaValueType.Vector3D32f, new IntPtr( v ), 3 * sizeof( float ) );
		}
	}
}
