using SharpZalvabexMath;

namespace SharpZalvabexPhysics;

/// <summary>
/// Plain result holder with no behaviour; every field is public.
/// </summary>
public class RayCastHit
{
	public PhysicsNode node;

	public Vector3 position;

	public Vector3 normal;

	public float distance;

	public int triangleIndex;
}
