/*
 * Holds a three-component float vector with length, normalization, dot and cross products,
 * component-wise operators and a copy into the native vector type. Arithmetic is done in double
 * and rounded once per component back to float, and lengths go through the native sqrtf.
 */
using SharpZalvabexMath;
using zalvabexMath;

namespace SharpZalvabexMath
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        /// <summary>
        /// one and zero are public static fields that are not readonly, so assigning to them
        /// changes what every later reader sees.
        /// </summary>
        public static SharpZalvabexMath.Vector3 one = new SharpZalvabexMath.Vector3(1.0f, 1.0f, 1.0f);
        public static SharpZalvabexMath.Vector3 zero = new SharpZalvabexMath.Vector3(0.0f, 0.0f, 0.0f);
        

        public Vector3(float _x, float _y, float _z)
        {
            x = _x;
            y = _y;
            z = _z;
        }

        /// <summary>
        /// Fills all three components with one value, e.g. new Vector3(2) is (2, 2, 2).
        /// </summary>
        public Vector3(float v)
        {
            z = v;
            y = v;
            x = v;
        }

        /// <summary>
        /// (3, 0, 4).length() returns 5; the squares are summed in double and narrowed to float
        /// before sqrtf.
        /// </summary>
        unsafe public float length()
        {
            double d1;
            double d2;
            double d3;
             d1=x;
             d2 = y;
             d3 = z;

            return zalvabexMath.zalvabexMath.sqrtf((float)(d1*d1 + d2*d2 + d3*d3));
        }

        /// <summary>
        /// Writes x, y and z into the native vector ptr points to and returns the same pointer, so
        /// the call can sit inside an argument list; ptr must point at valid native storage.
        /// </summary>
        unsafe public zalvabexMath.Vector3* toNative(zalvabexMath.Vector3* ptr)
        {
            zalvabexMath.zalvabexMath.setVector3(ptr, x, y, z);
            return ptr;
        }
        /// <summary>
        /// Divides each component by the length, e.g. (3, 0, 4) becomes (0.6, 0, 0.8); a zero
        /// vector gives 0 / 0 and so NaN in every component.
        /// </summary>
        static public SharpZalvabexMath.Vector3 normalize(SharpZalvabexMath.Vector3 v)
        {
            SharpZalvabexMath.Vector3 rt=default(SharpZalvabexMath.Vector3);
            double d2;
            double d3;
            double d4;
            float f;
            d2 = v.y;
            d4 = v.x;
            d3 = v.z;
             f = zalvabexMath.zalvabexMath.sqrtf((float)(d4* d4 + d2* d2+ d3* d3));
             rt.x = (float)((double)d4 / (double)f);
             rt.y = (float)((double)d2 / (double)f);
             rt.z = (float)((double)d3 / (double)f);
            return rt;
        }

        static public SharpZalvabexMath.Vector3 operator -(SharpZalvabexMath.Vector3 v)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = -v.x;
            rv.y = -v.y;
            rv.z = -v.z;
            return rv;
        }



        public static SharpZalvabexMath.Vector3 operator -(SharpZalvabexMath.Vector3 v1, SharpZalvabexMath.Vector3 v2)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = (float)((double)v1.x - (double)v2.x);
            rv.y = (float)((double)v1.y - (double)v2.y);
            rv.z = (float)((double)v1.z - (double)v2.z);
            return rv;
        }

        static public SharpZalvabexMath.Vector3 operator +(SharpZalvabexMath.Vector3 v1, SharpZalvabexMath.Vector3 v2)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = (float)((double)v1.x + (double)v2.x);
            rv.y = (float)((double)v1.y + (double)v2.y);
            rv.z = (float)((double)v1.z + (double)v2.z);
            return rv;
        }


        /// <summary>
        /// Multiplies component by component, not a dot or cross product: (1, 2, 3) * (4, 5, 6) is
        /// (4, 10, 18).
        /// </summary>
        static public SharpZalvabexMath.Vector3 operator *(SharpZalvabexMath.Vector3 v1, SharpZalvabexMath.Vector3 v2)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = (float)((double)v1.x * (double)v2.x);
            rv.y = (float)((double)v1.y * (double)v2.y);
            rv.z = (float)((double)v1.z * (double)v2.z);
            return rv;
        }

        static public SharpZalvabexMath.Vector3 operator *(SharpZalvabexMath.Vector3 v, float f)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = (float)((double)v.x * (double)f);
            rv.y = (float)((double)v.y * (double)f);
            rv.z = (float)((double)v.z * (double)f);
            return rv;
        }



        /// <summary>
        /// f is widened to double automatically; dividing by zero yields infinities or NaN instead
        /// of throwing.
        /// </summary>
        static public SharpZalvabexMath.Vector3 operator /(SharpZalvabexMath.Vector3 v, float f)
        {
            SharpZalvabexMath.Vector3 rv = default(SharpZalvabexMath.Vector3);
            rv.x = (float)((double)v.x / f);
            rv.y = (float)((double)v.y / f);
            rv.z = (float)((double)v.z / f);
            return rv;
        }

        static public float dotProduct(SharpZalvabexMath.Vector3 v1, SharpZalvabexMath.Vector3 v2)
        {
            return (float)((double)v1.y * (double)v2.y + (double)v1.x * (double)v2.x + (double)v1.z * (double)v2.z);
        }
        /// <summary>
        /// Computes the right-handed cross product, e.g. (1, 0, 0) × (0, 1, 0) = (0, 0, 1);
        /// swapping the arguments negates the result.
        /// </summary>
        static public SharpZalvabexMath.Vector3 crossProduct(SharpZalvabexMath.Vector3 v1, SharpZalvabexMath.Vector3 v2)
        {
            double d1;
            double d2;
            double d3;
            double d4;
            double d5;
            double d6;

            d6 = v2.z;
            d5 = v1.y;
            d4 = v1.z;
            d3 = v2.y;

            SharpZalvabexMath.Vector3 rv=default(SharpZalvabexMath.Vector3);
            rv.x = (float)(d5 * d6 - d3 * d4);

            d2 = v2.x;
            d1 = v1.x;

            rv.y = (float)(d2 * d4 - d1 * d6);
            rv.z = (float)(d1 * d3 - d2 * d5);

            return rv;
        }

    }
}
