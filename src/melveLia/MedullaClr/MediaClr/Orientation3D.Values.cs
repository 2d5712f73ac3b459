using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Reading and writing the orientation as the value of a value editor: twelve floats
    /// (translate, scale, angle, centre; X, Y, Z each) under MediaParam.ValueType_Orientation3D.
    /// </summary>
    public partial struct Orientation3D
    {
        /// <summary>Reads the editor's orientation; an editor without one leaves the value as it is.</summary>
        public unsafe void ReadFrom( ValueEditor e )
        {
            if( !Contains( e ) )
                return;
            float* v = stackalloc float[12];
            e.GetData( MediaParam.ValueType_Orientation3D, new IntPtr( v ), 12 * sizeof( float ) );
            _translate = new Vector3D32f( v[0], v[1], v[2] );
            _scale = new Vector3D32f( v[3], v[4], v[5] );
            _angle = new Vector3D32f( v[6], v[7], v[8] );
            _center = new Vector3D32f( v[9], v[10], v[11] );
        }

        public unsafe void WriteTo( ValueEditor e )
        {
            float* v = stackalloc float[12];
            Vector3D32f[] parts = { _translate, _scale, _angle, _center };
            for( int i = 0; i < 4; i++ )
            {
                v[i * 3] = parts[i].X;
                v[i * 3 + 1] = parts[i].Y;
                v[i * 3 + 2] = parts[i].Z;
            }
            e.SetData( MediaParam.ValueType_Orientation3D, new IntPtr( v ), 12 * sizeof( float ) );
        }
    }
}
