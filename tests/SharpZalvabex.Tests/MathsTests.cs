/*
 * Checks matrix, vector, plane and colour maths against hand-worked values, comparing floats to
 * five decimal places.
 */
using SharpZalvabexGfx;
using SharpZalvabexMath;
using Xunit;

public class MathsTests
{
    [Fact]
    public unsafe void MatricesAndVectorsComputeThroughTheEngineMaths()
    {
        // A quarter turn about Z takes (1,0,0) to (0,1,0); a Matrix4 times a Vector3 gives a
        // Vector4 with w of 1.
        Vector4 p = Matrix4.rotateZ(System.MathF.PI / 2) * new Vector3(1, 0, 0);
        Assert.Equal(0f, p.x, 5);
        Assert.Equal(1f, p.y, 5);
        Assert.Equal(0f, p.z, 5);
        Assert.Equal(1f, p.w, 5);

        // With the eye at z=5 and the target at the origin, front is +Z (from target toward eye)
        // and the translation is the eye position.
        Matrix4 look = Matrix4.lookat(new Vector3(0, 0, 5), new Vector3(0, 0, 0), new Vector3(0, 1, 0));
        Assert.Equal(new Vector3(0, 0, 1), look.front());
        Assert.Equal(new Vector3(0, 0, 5), look.translation());

        Assert.Equal(2f, Matrix4.scale(2, 3, 4).scale().x, 5);
        Assert.Equal(4f, Matrix4.scale(2, 3, 4).scale().z, 5);
        // A pure rotation keeps unit scale.
        Assert.Equal(1f, Matrix4.rotateY(1.1f).scale().z, 5);
        Assert.Equal(5f, new Vector3(3, 4, 0).length(), 5);
        Assert.Equal(0.6f, Vector3.normalize(new Vector3(3, 4, 0)).x, 5);
        // Plane (0,1,0,2) is y=2, so the point at y=5 lies 5−2=3 away.
        Assert.Equal(3f, new SharpZalvabexMath.Plane(0, 1, 0, 2).distanceTo(new Vector3(0, 5, 0)), 5);

        zalvabexGfx.Color native;
        Assert.True(new Color(0.1f, 0.2f, 0.3f, 0.4f).toNativeColor(&native) == &native);
        Assert.Equal((0.1f, 0.2f, 0.3f, 0.4f), (native.r, native.g, native.b, native.a));
        zalvabexMath.Vector3 nv;
        new Vector3(1, 2, 3).toNative(&nv);
        Assert.Equal((1f, 2f, 3f), (nv.x, nv.y, nv.z));
    }
}
