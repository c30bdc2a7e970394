/*
 * Holds a native mtlInfo pointer given at construction and never frees it.
 */
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public class MaterialInfo
{
	private unsafe zalvabexGfx.mtlInfo *obj;

	public unsafe MaterialInfo(zalvabexGfx.mtlInfo* @base)
	{
		obj = @base;
	}
}
