/*
 * Supplies angle conversion and linear interpolation for float values, computed in double and
 * rounded back to float.
 */
using SharpZalvabexMath;
using Vector2 = SharpZalvabexMath.Vector2;
using Vector3 = SharpZalvabexMath.Vector3;
using Vector4 = SharpZalvabexMath.Vector4;
using Matrix4 = SharpZalvabexMath.Matrix4;

namespace SharpZalvabexMath
{
    public class Helper
    {
        /// <summary>
        /// PI is the approximation 3.1415, so ToRad(180) yields 3.1415 rather than Math.PI.
        /// </summary>
        public static float PI=3.1415f;

        public static float ToDeg(float d)
        {
             return (float)(d * 180.0 / PI);
            
        }
        public static float ToRad(float d)
        {
            return (float)((double)PI * (double)d / 180.0);
        }
        public static float  lerp(float start, float end, float rate)
        {
             // rate 0 gives start and 1 gives end; rates outside 0..1 extrapolate, e.g. lerp(2, 4,
             // 1.5) = -1 + 6 = 5.
             return (float)((1.0 - rate) * (double)start + (double)end * (double)rate);
        }
    }
}
