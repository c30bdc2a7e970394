/*
 * Holds a two-component float vector with component-wise addition, subtraction, negation and
 * scalar multiply and divide; every operator returns a new value and leaves its operands
 * untouched, forming sums and products in double before rounding to float.
 */
namespace SharpZalvabexMath
{
    public struct Vector2
    {
        public float x;
        public float y;


        public Vector2(float _x, float _y)
        {
            x = _x;
            y = _y;

        }

        /// <summary>
        /// Fills both components with one value, e.g. new Vector2(3) is (3, 3).
        /// </summary>
        public Vector2(float v)
        {
            y = v;
            x = v;
        
        }


        static public SharpZalvabexMath.Vector2 operator +(SharpZalvabexMath.Vector2 v, SharpZalvabexMath.Vector2 v2)
        {
            SharpZalvabexMath.Vector2 rv = default(SharpZalvabexMath.Vector2);
            rv.x = (float)((double)v.x + (double)v2.x);
            rv.y = (float)((double)v.y + (double)v2.y);
            return rv;
        }

        static public SharpZalvabexMath.Vector2 operator -(SharpZalvabexMath.Vector2 v)
        {
            SharpZalvabexMath.Vector2 rv = default(SharpZalvabexMath.Vector2);
            rv.x = -v.x;
            rv.y = -v.y;
            return rv;
        }

        static public SharpZalvabexMath.Vector2 operator -(SharpZalvabexMath.Vector2 v, SharpZalvabexMath.Vector2 v2)
        {
            SharpZalvabexMath.Vector2 rv = default(SharpZalvabexMath.Vector2);
            rv.x = (float)((double)v.x - (double)v2.x);
            rv.y = (float)((double)v.y - (double)v2.y);


            return rv;
        }


        /// <summary>
        /// Division by zero does not throw: (1, 0) / 0 yields (+infinity, NaN) under IEEE rules.
        /// </summary>
        static public SharpZalvabexMath.Vector2 operator /(SharpZalvabexMath.Vector2 v, float f)
        {
            SharpZalvabexMath.Vector2 rv = default(SharpZalvabexMath.Vector2);
            rv.x = (float)((double)v.x / (double)f);
            rv.y = (float)((double)v.y / (double)f);
            return rv;
        }

        /// <summary>
        /// Only vector-times-scalar is declared, so 2 * v does not compile; write v * 2.
        /// </summary>
        static public SharpZalvabexMath.Vector2 operator *(SharpZalvabexMath.Vector2 v, float f)
        {
            SharpZalvabexMath.Vector2 rv = default(SharpZalvabexMath.Vector2);
            rv.x = (float)((double)v.x * (double)f);
            rv.y = (float)((double)v.y * (double)f);
            return rv;
        }
    }
}
