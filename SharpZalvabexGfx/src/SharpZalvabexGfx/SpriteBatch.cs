/*
 * Releases its native sprite batch once through the GfxObject entry; setLayer is empty.
 */
using System;

namespace SharpZalvabexGfx;

public class SpriteBatch
{
	public unsafe zalvabexGfx.SpriteBatch* obj;

	public unsafe void Release()
	{
		if (obj != null)
		{
			Module1.euc((zalvabexGfx.GfxObject*)obj);
			obj = null;
		}
		GC.KeepAlive(this);
	}

	public void setLayer(int layer)
	{
	}
}
