/*
 * Defines a 4x4 float matrix whose fields m00 to m33 keep their declared order in memory, with
 * static builders for common transforms and accessors that read them back. Vectors multiply as
 * rows: result component j is the sum over i of v[i]*m[i][j], so rows 0 to 2 are the images of the
 * x, y and z axes and row 3 holds the translation. The accessors read those same rows, which is
 * how a matrix built here answers questions about its own axes, scale and position.
 */
using System.Runtime.InteropServices;
using SharpZalvabexMath;
using Vector2 = SharpZalvabexMath.Vector2;
using Vector3 = SharpZalvabexMath.Vector3;
using Vector4 = SharpZalvabexMath.Vector4;
using Matrix4 = SharpZalvabexMath.Matrix4;

namespace SharpZalvabexMath
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix4
    {
        public float m00;
        public float m01;
        public float m02;
        public float m03;
        public float m10;
        public float m11;
        public float m12;
        public float m13;
        public float m20;
        public float m21;
        public float m22;
        public float m23;
        public float m30;
        public float m31;
        public float m32;
        public float m33;

        public Matrix4(float _m00, float _m01, float _m02, float _m03, float _m10, float _m11, float _m12, float _m13, float _m20, float _m21, float _m22, float _m23, float _m30, float _m31, float _m32, float _m33)
        {
            m00 = _m00;
            m01 = _m01;
            m02 = _m02;
            m03 = _m03;
            m10 = _m10;
            m11 = _m11;
            m12 = _m12;
            m13 = _m13;
            m20 = _m20;
            m21 = _m21;
            m22 = _m22;
            m23 = _m23;
            m30 = _m30;
            m31 = _m31;
            m32 = _m32;
            m33 = _m33;
        }

        /// <summary>
        /// Places x, y and z in row 3, e.g. translate(5, 0, 0) * new Vector3(1, 2, 3) gives (6, 2,
        /// 3, 1).
        /// </summary>
        static public SharpZalvabexMath.Matrix4 translate(float x, float y, float z)
        {
            SharpZalvabexMath.Matrix4 rv = new SharpZalvabexMath.Matrix4(1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, x, y, z, 1.0f);
            return rv;
        }

        /// <summary>
        /// Returns the length of each of rows 0, 1 and 2, so scale(2, 3, 4).scale() gives (2, 3,
        /// 4); the sign of a negative factor is lost, as scale(-2, 1, 1).scale() gives (2, 1, 1).
        /// </summary>
        public SharpZalvabexMath.Vector3 scale()
        {
            SharpZalvabexMath.Matrix4 v = this;
            double v3;
            double v4;
            double v5;
            double v6;
            double v7;
            double v8;
            float t2;
            double v9;
            double v10;
            double v11;
            float t3;
            v10 = v.m21;
            v9 = v.m20;
            v11 = v.m22;
         
            t3 = zalvabexMath.zalvabexMath.sqrtf((float)(v9 * v9 + v10 * v10 + v11 * v11));
            v7 = v.m11;
            v6 = v.m10;
            v8 = v.m12;
            
            t2 = zalvabexMath.zalvabexMath.sqrtf((float)(v6 * v6 + v7 * v7 + v8 * v8));
            v4 = v.m01;
            v3 = v.m00;
            v5 = v.m02;

            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(
              zalvabexMath.zalvabexMath.sqrtf((float)(v3 * v3 + v4 * v4 + v5 * v5)), t2, t3);
            
            return rv;
        }

        /// <summary>
        /// Puts x, y and z on the diagonal and leaves row 3 as (0, 0, 0, 1), so the result carries
        /// no translation.
        /// </summary>
        static public SharpZalvabexMath.Matrix4 scale(float x, float y, float z)
        {
            SharpZalvabexMath.Matrix4 rv = new SharpZalvabexMath.Matrix4(x, 0.0f, 0.0f, 0.0f, 0.0f, y, 0.0f, 0.0f, 0.0f, 0.0f, z, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);
            return rv;
        }

        /// <summary>
        /// Rotates by r radians about X: row 1 becomes (0, cos r, sin r) and row 2 (0, -sin r, cos
        /// r), so rotateX(π/2) * (0, 1, 0) is about (0, 0, 1, 1).
        /// </summary>
        static public SharpZalvabexMath.Matrix4 rotateX(float r)
        {
            float s;
            float c;

            SharpZalvabexMath.Matrix4 rv= default(SharpZalvabexMath.Matrix4);
            rv = SharpZalvabexMath.Matrix4.identity();
            c = (float)zalvabexMath.zalvabexMath.cosf(r);
            rv.m11 = c;
            s = (float)zalvabexMath.zalvabexMath.sinf(r);
            rv.m12 = s;
            rv.m21 = -s;
            rv.m22 = c;

            return rv;
        }

        /// <summary>
        /// Row 0 becomes (cos r, 0, -sin r) and row 2 (sin r, 0, cos r), so rotateY(π/2) carries
        /// the z axis to about (1, 0, 0) and x to about (0, 0, -1).
        /// </summary>
        static public SharpZalvabexMath.Matrix4 rotateY(float r)
        {
            float s;
            float c;
            SharpZalvabexMath.Matrix4 rv=default(SharpZalvabexMath.Matrix4);
            rv = SharpZalvabexMath.Matrix4.identity();
            c = (float)zalvabexMath.zalvabexMath.cosf(r);
            rv.m00 = c;
            s =(float) zalvabexMath.zalvabexMath.sinf(r);
            rv.m02 = -s;
            rv.m20 = s;
            rv.m22 = c;

            return rv;
        }

        /// <summary>
        /// Row 0 becomes (cos r, sin r, 0) and row 1 (-sin r, cos r, 0), so rotateZ(π/2) carries x
        /// to about (0, 1, 0); results are approximate because cosf of a float π/2 is not exactly
        /// zero.
        /// </summary>
        static public SharpZalvabexMath.Matrix4 rotateZ(float r)
        {
            float s;
            float c;
            SharpZalvabexMath.Matrix4 rv = default(SharpZalvabexMath.Matrix4);
            rv = SharpZalvabexMath.Matrix4.identity();
            c = (float)zalvabexMath.zalvabexMath.cosf(r);
            rv.m00 = c;
            s = (float)zalvabexMath.zalvabexMath.sinf(r);
            rv.m01 = s;
            rv.m10 = -s;
            rv.m11 = c;

            return rv;
        }

        static public SharpZalvabexMath.Matrix4 identity()
        {
            SharpZalvabexMath.Matrix4 rv = new SharpZalvabexMath.Matrix4(1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);
            return rv;
        }
        /// <summary>
        /// Treats v as a row vector, so each result component pairs v with one matrix column, e.g.
        /// r.x uses m00, m10, m20 and m30; products and sums are done in double and rounded once to
        /// float.
        /// </summary>
        static public SharpZalvabexMath.Vector4 operator *(SharpZalvabexMath.Matrix4 m, SharpZalvabexMath.Vector4 v)
        {
            SharpZalvabexMath.Vector4 r=default(SharpZalvabexMath.Vector4);
            double d1;
            double d2;
            double d3;
            double d4;
            double d5;
            double d6;
            double d7;
            double d8;
            double d9;
            double d10;
            double d11;
            double d12;
            double d13;
            double d14;
            double d15;
            double d16;
            d2 = v.y;
            d1 = v.x;
            d4 = v.z;
            d3 = v.w;

            r.x = (float)((double)m.m00 * (double)d1 + (double)m.m10 * (double)d2 + (double)m.m20 * (double)d4 + (double)m.m30 * (double)d3);

            
            d6 = m.m01;
            d5 = m.m11;
            d8 = m.m21;
            d7 = m.m31;

            r.y = (float)(d6 * (double)d1 + d5 * (double)d2 + d8 * (double)d4 + d7 * (double)d3);

            d10 = m.m02;
            d9 = m.m12;
            d12 = m.m22;
            d11 = m.m32;

            r.z = (float)(d10 * (double)d1 + d9 * (double)d2 + d12 * (double)d4 + d11 * (double)d3);

            d14 = m.m03;
            d13 = m.m13;
            d16 = m.m23;
            d15 = m.m33;

            r.w = (float)(d14 * d1 + d13 * d2 + d16 * d4 + d15 * d3);
            return r;
        }


        /// <summary>
        /// Treats v as a point with w = 1, so row 3 is added unscaled and translation applies; the
        /// returned w is not divided out, so with a projective matrix the caller divides x, y and z
        /// by it to get a 3D point.
        /// </summary>
        static public SharpZalvabexMath.Vector4 operator *(SharpZalvabexMath.Matrix4 m, SharpZalvabexMath.Vector3 v)
        {
            SharpZalvabexMath.Vector4 r = default(SharpZalvabexMath.Vector4);
            double d1;
            double d2;
            double d3;
            double d4;
            double d5;
            double d7;
            double d8;
            double d9;
            double d10;
            double d11;
            double d12;
            double d13;
            double d14;
            double d15;
            d2 = v.y;
            d1 = v.x;
            d3 = v.z;


            r.x = (float)((double)m.m00 * (double)d1 + (double)m.m10 * (double)d2 + (double)m.m20 * (double)d3 + (double)m.m30);

            d5 = m.m01;
            d4 = m.m11;
            d7 = m.m21;
            var d = m.m31;

            r.y = (float)(d5 * (double)d1 + d4 * (double)d2 + d7 * (double)d3 + d);

            d9 =m.m02;
            d8 = m.m12;
            d11 = m.m22;
            d10 =m.m32;

            r.z = (float)(d9 * (double)d1 + d8 * (double)d2 + d11 * (double)d3 + d10);

            d13 = m.m03;
            d12 =m.m13;
            d15 =m.m23;
            d14 = m.m33;

            r.w = (float)(d13 * d1 + d12 * d2 + d15 * d3 + d14);

            return r;
        }




        /// <summary>
        /// Maps the local origin to eye and local -z to the direction toward target: with f =
        /// normalize(target - eye), row 0 is u = normalize(f × upvec), row 1 is s = u × f, row 2 is
        /// -f and row 3 is eye. For eye (0, 0, 0), target (0, 0, -1) and upvec (0, 1, 0) the result
        /// is the identity.
        /// </summary>
        static public SharpZalvabexMath.Matrix4 lookat(SharpZalvabexMath.Vector3 eye, SharpZalvabexMath.Vector3 target, SharpZalvabexMath.Vector3 upvec)
        {
            SharpZalvabexMath.Matrix4 m=default(SharpZalvabexMath.Matrix4);
            Vector3 f;
            Vector3 u;
            Vector3 s;
            // If target equals eye, target - eye has zero length and normalize divides 0 by 0,
            // making f NaN; the next line does the same when upvec is parallel to f, whose cross
            // product is then zero.
            f=Vector3.normalize((target - eye));
            u=Vector3.normalize(Vector3.crossProduct(f, upvec));
            // s needs no normalization because u and f are perpendicular unit vectors, so u × f
            // already has length 1.
            s=Vector3.crossProduct(u, f);
      
          
            m.m00 = u.x;
            m.m01 = u.y;
            m.m02 = u.z;
            m.m03 = 0.0f;
            m.m10 = s.x;
            m.m11 = s.y;
            m.m12 = s.z;
            m.m13 = 0.0f;
            m.m20 = -f.x;
            m.m21 = -f.y;
            m.m22 = -f.z;
            m.m23 = 0.0f;
            m.m30 = eye.x;
            m.m31 = eye.y;
            m.m32 = eye.z;
            m.m33 = 1.0f;

            return m;
        }



        /// <summary>
        /// Reads row 3, the part translate writes, e.g. translate(5, 6, 7).translation() is (5, 6,
        /// 7).
        /// </summary>
        public SharpZalvabexMath.Vector3 translation()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv =new SharpZalvabexMath.Vector3(v.m30, v.m31, v.m32);
#pragma warning restore IDE0017 

            return rv;
        }

        /// <summary>
        /// Returns a copy with row 3's x, y and z zeroed, keeping rotation, scale and m33, so only
        /// the translation is removed; this matrix itself is unchanged.
        /// </summary>
        public SharpZalvabexMath.Matrix4 translateIdentity()
        {
            SharpZalvabexMath.Matrix4 rv = this;
            rv.m32 = 0.0f;
            rv.m31 = 0.0f;
            rv.m30 = 0.0f;
            return rv;
        }


        /// <summary>
        /// Returns row 2, the image of the local z axis, unnormalized so its length is the z
        /// component of scale(); for a lookat matrix this row is -f, pointing away from target.
        /// </summary>
        public SharpZalvabexMath.Vector3 front()
        {
            SharpZalvabexMath.Matrix4 v = this;



#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m20, v.m21, v.m22);
#pragma warning restore IDE0017 


            return rv;
        }

        /// <summary>
        /// The negation of front(), so for a lookat matrix it points toward target.
        /// </summary>
        public SharpZalvabexMath.Vector3 back()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m20, v.m21, v.m22);
#pragma warning restore IDE0017 

            return -rv;
        }

        /// <summary>
        /// Returns row 0, the image of the local x axis, and right() returns its negation; for a
        /// lookat matrix left() is u.
        /// </summary>
        public SharpZalvabexMath.Vector3 left()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m00, v.m01, v.m02);
#pragma warning restore IDE0017 

            return rv;
        }

        public SharpZalvabexMath.Vector3 right()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m00, v.m01, v.m02);
#pragma warning restore IDE0017 

            return -rv;
        }

        /// <summary>
        /// Returns row 1, the image of the local y axis, with down() as its negation; neither
        /// result is normalized.
        /// </summary>
        public SharpZalvabexMath.Vector3 up()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m10, v.m11, v.m12);
#pragma warning restore IDE0017 
            return rv;
        }

        public SharpZalvabexMath.Vector3 down()
        {
            SharpZalvabexMath.Matrix4 v = this;

#pragma warning disable IDE0017 
            SharpZalvabexMath.Vector3 rv = new SharpZalvabexMath.Vector3(v.m10, v.m11, v.m12);
#pragma warning restore IDE0017 
            return -rv;
        }


  


    }

}
