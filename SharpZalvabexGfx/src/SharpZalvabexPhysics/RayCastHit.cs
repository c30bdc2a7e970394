using SharpZalvabexMath;

namespace SharpZalvabexPhysics;

/// <summary>
/// The physics node that a ray hit; it carries no state of its own.
/// </summary>
public class PhysicsNode
{
}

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
