/*
 * Holds a native shader pointer that starts null and a Release that does nothing; the DrawPass
 * list ends in Count.
 */
using SharpZalvabexGfx;
using SharpZalvabexIO;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public class Shader
{
	public enum DrawPass
	{
		Opaque,
		Decal,
		Unlit,
		Skybox,
		Translucent,
		Other,
		Count
	}

	public unsafe zalvabexGfx.Shader *obj;

	public unsafe Shader()
	{
		obj = null;
	}

	public void Release()
	{
	}
}
