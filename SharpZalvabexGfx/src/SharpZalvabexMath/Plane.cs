/*
 * A plane given as a normal and an offset; distanceTo returns dot(normal, point) minus Distance,
 * computed in double. Example: normal (0,1,0), Distance 2 and point (5,3,0) give 3 − 2 = 1.
 */
namespace SharpZalvabexMath;

public class Plane
{
	public Vector3 normal;

	public float Distance;

	public Plane(float nx, float ny, float nz, float pd)
	{
		normal.x = nx;
		normal.y = ny;
		normal.z = nz;
		Distance = pd;
	}

	public Plane()
	{
		Distance = 0f;
	}

	public float distanceTo(Vector3 point)
	{
		return (float)((double)Vector3.dotProduct(normal, point) - (double)Distance);
	}
}
