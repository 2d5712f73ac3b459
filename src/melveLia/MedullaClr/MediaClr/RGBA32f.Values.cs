using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Reading and writing the colour as the value of a value editor: four floats R, G, B, A under
    /// MediaParam.ValueType_RGBA32f.
    /// </summary>
    public partial struct RGBA32f
    {
        /// <summary>Reads the editor's colour; an editor without one leaves the value as it is.</summary>
        public unsafe void ReadFrom( ValueEditor e )
        {
            if( !Contains( e ) )
                return;
            float* v = stackalloc float[4];
            e.GetData( MediaParam.ValueType_RGBA32f, new IntPtr( v ), 4 * sizeof( float ) );
            _r = v[0]; _g = v[1]; _b = v[2]; _a = v[3];
        }

        public unsafe void WriteTo( ValueEditor e )
        {
            float* v = stackalloc float[4];
            v[0] = _r; v[1] = _g; v[2] = _b; v[3] = _a;
            e.SetData( MediaParam.ValueType_RGBA32f, new IntPtr( v ), 4 * sizeof( float ) );
        }
    }
}
