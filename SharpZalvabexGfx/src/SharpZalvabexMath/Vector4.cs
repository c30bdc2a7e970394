/*
 * A four-component float value type with component-wise scaling, division, addition, subtraction
 * and negation; each operator builds and returns a new vector and leaves its operands unchanged.
 * The binary operators widen each component to double, compute there, and cast the result back to
 * float.
 */
using SharpZalvabexMath;

namespace SharpZalvabexMath
{
    /// <summary>
    /// No operator treats w specially; it is scaled, added and negated like x, y and z.
    /// </summary>
    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;


        public Vector4(float _x, float _y, float _z, float _w)
        {
            x = _x;
            y = _y;
            z = _z;
            w = _w;
        }

        /// <summary>
        /// Puts one value in all four components, so Vector4(0.5f) is (0.5, 0.5, 0.5, 0.5).
        /// </summary>
        public Vector4(float v)
        {
            w = v;
            z = v;
            y = v;
            x = v;
        }

        static public SharpZalvabexMath.Vector4 operator *(SharpZalvabexMath.Vector4 v, float f)
        {
            // Example: (1,2,3,4) * 2 gives (2,4,6,8); w is scaled along with the rest.
            SharpZalvabexMath.Vector4 rv = default(SharpZalvabexMath.Vector4);
            rv.x = (float)((double)v.x * (double)f);
            rv.y = (float)((double)v.y * (double)f);
            rv.z = (float)((double)v.z * (double)f);
            rv.w = (float)((double)v.w * (double)f);
            return rv;
        }

        /// <summary>
        /// Example: (2,4,6,8) / 2 is (1,2,3,4). Dividing by zero gives infinities or NaN.
        /// </summary>
        static public SharpZalvabexMath.Vector4 operator /(SharpZalvabexMath.Vector4 v, float f)
        {
            SharpZalvabexMath.Vector4 rv=default(SharpZalvabexMath.Vector4);
            rv.x = (float)((double)v.x / (double)f);
            rv.y = (float)((double)v.y / (double)f);
            rv.z = (float)((double)v.z / (double)f);
            rv.w = (float)((double)v.w / (double)f);
            return rv;
        }
        static public SharpZalvabexMath.Vector4 operator +(SharpZalvabexMath.Vector4 v, SharpZalvabexMath.Vector4 v2)
        {
            SharpZalvabexMath.Vector4 rv=default(SharpZalvabexMath.Vector4);
            rv.x = (float)((double)v.x + (double)v2.x);
            rv.y = (float)((double)v.y + (double)v2.y);
            rv.z = (float)((double)v.z + (double)v2.z);
            rv.w = (float)((double)v.w + (double)v2.w);
            return rv;
        }
        /// <summary>
        /// Negation only flips signs and needs no widening to double; negating 0 gives -0 in each
        /// component.
        /// </summary>
        static public SharpZalvabexMath.Vector4 operator -(SharpZalvabexMath.Vector4 v)
        {
            SharpZalvabexMath.Vector4 rv=default(SharpZalvabexMath.Vector4);
            rv.x = -v.x;
            rv.y = -v.y;
            rv.z = -v.z;
            rv.w = -v.w;
            return rv;
        }

        /// <summary>
        /// Component-wise difference: (5,5,5,5) - (1,2,3,4) gives (4,3,2,1).
        /// </summary>
        static public SharpZalvabexMath.Vector4 operator -(SharpZalvabexMath.Vector4 v, SharpZalvabexMath.Vector4 v2)
        {
            SharpZalvabexMath.Vector4 rv=default(SharpZalvabexMath.Vector4);
            rv.x = (float)((double)v.x - (double)v2.x);
            rv.y = (float)((double)v.y - (double)v2.y);
            rv.z = (float)((double)v.z - (double)v2.z);
            rv.w = (float)((double)v.w - (double)v2.w);
            return rv;
        }

        /// <summary>
        /// Drops w as it is, without dividing x, y and z by it.
        /// </summary>
        public SharpZalvabexMath.Vector3 getXYZ()
        {
            // Example: (2,4,6,2) yields (2,4,6), not (1,2,3).
            return new Vector3(x, y, z);
        }

    }
}
