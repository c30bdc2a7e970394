using SharpZalvabexMath;
using Vector2 = SharpZalvabexMath.Vector2;
using Vector3 = SharpZalvabexMath.Vector3;
using Vector4 = SharpZalvabexMath.Vector4;
using Matrix4 = SharpZalvabexMath.Matrix4;

namespace SharpZalvabexGfx
{
    public class Primitive
    {
        unsafe public zalvabexGfx.Primitive* obj;

        /// <summary>
        /// obj stays null until a native primitive is assigned to it.
        /// </summary>
        unsafe public Primitive()
        {
            obj = null;
        }

        /// <summary>
        /// Removes this wrapper's reference to the native primitive and clears obj, so a second
        /// call does nothing.
        /// </summary>
        unsafe protected void releasePrimitive()
        {
            if (obj != null)
            {
                Module1.euc((zalvabexGfx.GfxObject*)obj);
                obj = null;
            }
            System.GC.KeepAlive(this);
        }
    }
}
