/*
 * Defines a vertex that pairs a 3D position with a color, set through one constructor.
 */
using SharpZalvabexMath;

namespace SharpZalvabexGfx
{
    public struct VertexPositionColor
    {
        public VertexPositionColor(float x, float y, float z, Color c)
        {
            pos.x = x;
            pos.y = y;
            pos.z = z;
            color = c;
        }

        public Vector3 pos;
        public Color color;
    }
}
