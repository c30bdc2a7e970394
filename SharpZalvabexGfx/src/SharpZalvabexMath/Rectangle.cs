/*
 * Position and size struct; its constructor takes width before height, the reverse of the field
 * order.
 */
namespace SharpZalvabexMath;

public struct Rectangle
{
	public float x;

	public float y;

	public float height;

	public float width;

	public Rectangle(float _x, float _y, float _w, float _h)
	{
		x = _x;
		y = _y;
		height = _h;
		width = _w;
	}
}
