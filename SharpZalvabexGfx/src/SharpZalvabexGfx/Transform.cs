/*
 * Stores translate, rotate and scale vectors; copyFrom overwrites all three from another
 * Transform, which must not be null.
 */
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public class Transform
{
	public Vector3 translate;

	public Vector3 rotate;

	public Vector3 scale;

	public Transform(Vector3 translate, Vector3 rotate, Vector3 scale)
	{
		this.translate = translate;
		this.rotate = rotate;
		this.scale = scale;
	}

	public void copyFrom(Transform t)
	{
		translate = t.translate;
		rotate = t.rotate;
		scale = t.scale;
	}
}
