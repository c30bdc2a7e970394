/*
 * Serves as a base for objects drawn into a Render: subclasses override draw, while the
 * constructor, Release and the base draw do nothing.
 */
using System.Runtime.InteropServices;

using SharpZalvabexMath;
using Vector2 = SharpZalvabexMath.Vector2;
using Vector3 = SharpZalvabexMath.Vector3;
using Vector4 = SharpZalvabexMath.Vector4;
using Matrix4 = SharpZalvabexMath.Matrix4;

namespace SharpZalvabexGfx
{
    public class Drawable
    {

        public GCHandle handle;

        public Drawable()
        {

        }
        public void Release()
        {

        }
        virtual public void draw(Render scn)
        {


        }

    }
}
