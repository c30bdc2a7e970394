/*
 * Exposes a native material's scroll, UV step, emissive, shadow, sort, cull, outline, fade and
 * decal settings as C# get/set pairs. Most members check obj first: setters then do nothing, and
 * getters return a fixed fallback instead of calling native code. After each native call,
 * GC.KeepAlive(this) keeps the wrapper reachable until obj has been used. Outline settings exist
 * both per material and as static common values, next to a per-material override flag. Disposing
 * releases the native object once through the GfxObject entry and nulls obj.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx;

public partial class Material : IDisposable
{
	/// <summary>
	/// Native material pointer; once it is null, every guarded accessor becomes a no-op or returns
	/// its fallback.
	/// </summary>
	public unsafe zalvabexGfx.Material *obj;

	/// <summary>
	/// Returns the constant 10 without touching native code, so it needs no instance.
	/// </summary>
	public static int getMaterialTextureNumMax()
	{
		return 10;
	}

	/// <summary>
	/// Gives 0 when there is no native material, the same fallback getVScrollSpeed uses.
	/// </summary>
	public unsafe float getUScrollSpeed()
	{
		float result;
		if (obj != null)
		{
			result = Module1.feg(obj);
		}
		else
		{
			result = 0f;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe float getVScrollSpeed()
	{
		float result;
		if (obj != null)
		{
			result = Module1.fee(obj);
		}
		else
		{
			result = 0f;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setUScrollSpeed(float v)
	{
		if (obj != null)
		{
			Module1.fdp(obj, v);
		}
		GC.KeepAlive(this);
	}

	public unsafe void setVScrollSpeed(float v)
	{
		if (obj != null)
		{
			Module1.fdn(obj, v);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Falls back to 1 rather than 0, as getVDiv, getUVStepInterval and getUVStepFrameCount also
	/// do.
	/// </summary>
	public unsafe uint getUDiv()
	{
		uint result;
		if (obj != null)
		{
			result = Module1.fec(obj);
		}
		else
		{
			result = 1u;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe uint getVDiv()
	{
		uint result;
		if (obj != null)
		{
			result = Module1.feb(obj);
		}
		else
		{
			result = 1u;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setUDiv(uint v)
	{
		if (obj != null)
		{
			Module1.fdl(obj, v);
		}
		GC.KeepAlive(this);
	}

	public unsafe void setVDiv(uint v)
	{
		if (obj != null)
		{
			Module1.fdk(obj, v);
		}
		GC.KeepAlive(this);
	}

	public unsafe float getUVStepInterval()
	{
		float result;
		if (obj != null)
		{
			result = Module1.fdz(obj);
		}
		else
		{
			result = 1f;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setUVStepInterval(float v)
	{
		if (obj != null)
		{
			Module1.fdi(obj, v);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads false with no native material, like the other flag getters here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getUVStepUseModelUVOrigin()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fdy(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setUVStepUseModelUVOrigin([MarshalAs(UnmanagedType.U1)] bool v)
	{
		if (obj != null)
		{
			Module1.fdh(obj, v);
		}
		GC.KeepAlive(this);
	}

	public unsafe uint getUVStepFrameCount()
	{
		uint result;
		if (obj != null)
		{
			result = Module1.fea(obj);
		}
		else
		{
			result = 1u;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setUVStepFrameCount(uint v)
	{
		if (obj != null)
		{
			Module1.fdj(obj, v);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// With obj null, the flag is not stored anywhere, so a later isEnableUScrollAnim still reads
	/// false.
	/// </summary>
	public unsafe void enableUScrollAnim([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fdq(obj, flg);
		}
		GC.KeepAlive(this);
	}

	public unsafe void enableVScrollAnim([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fdo(obj, flg);
		}
		GC.KeepAlive(this);
	}

	public unsafe void enableUVStepAnim([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fdm(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableUScrollAnim()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.feh(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableVScrollAnim()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fef(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableUVStepAnim()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fed(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void enableEmissiveBlink([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fdg(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableEmissiveBlink()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fdx(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setEmissiveBlinkSpeed(float v)
	{
		if (obj != null)
		{
			Module1.fdf(obj, v);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Defaults to 1 when obj is null, unlike the scroll speeds, which default to 0.
	/// </summary>
	public unsafe float getEmissiveBlinkSpeed()
	{
		float result;
		if (obj != null)
		{
			result = Module1.fdw(obj);
		}
		else
		{
			result = 1f;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void enableEmissiveLinkBuildingLight([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fde(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEmissiveLinkBuildingLight()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fdv(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setCastShadow([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fdd(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getCastShadow()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fdu(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Reads the material's base draw pass and answers true only for BDPT_OBJ_TRANSLUCENT_BEGIN or
	/// BDPT_OBJ_DECALUNLIT. Any other pass, or a null obj, gives false; for example, a material in
	/// BDPT_OBJ_DECALUNLIT reports true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableSetSortIndex()
	{
		bool result;
		if (obj != null)
		{
			zalvabexGfx.BASEDRAWPASSTYPE passType = Module1.fdt(obj);
			// KeepAlive can come straight after the native read because the switch below uses only
			// the copied enum value.
			GC.KeepAlive(this);
			switch (passType)
			{
			case zalvabexGfx.BASEDRAWPASSTYPE.BDPT_OBJ_TRANSLUCENT_BEGIN:
			case zalvabexGfx.BASEDRAWPASSTYPE.BDPT_OBJ_DECALUNLIT:
				result = true;
				break;
			default:
				result = false;
				break;
			}
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 with no native material.
	/// </summary>
	public unsafe int getSortIndex()
	{
		int result;
		if (obj != null)
		{
			result = Module1.fpj(obj);
		}
		else
		{
			result = 0;
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Forwards val as is; it does not consult isEnableSetSortIndex first.
	/// </summary>
	public unsafe void setSortIndex(int val)
	{
		if (obj != null)
		{
			Module1.fqw(obj, val);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads an int through the pointer the native call returns and casts it to CULLTYPE.
	/// </summary>
	public unsafe CULLTYPE getCullType()
	{
		int result = *(int*)Module1.faw(obj);
		GC.KeepAlive(this);
		return (CULLTYPE)result;
	}

	public unsafe void setDrawOutlineEnable([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fqx(obj, flg);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Calls GC.KeepAlive on both return paths, so this stays reachable whichever branch runs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getDrawOutlineEnable()
	{
		if (obj != null)
		{
			bool result = Module1.fpm(obj);
			GC.KeepAlive(this);
			return result;
		}
		GC.KeepAlive(this);
		return false;
	}

	public unsafe void setOutlineWidth(float w)
	{
		if (obj != null)
		{
			Module1.fpt(obj, w);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Gives 0 when obj is null; the static getCommonOutlineWidth holds the shared width instead.
	/// </summary>
	public unsafe float getOutlineWidth()
	{
		if (obj != null)
		{
			float result = Module1.fpk(obj);
			GC.KeepAlive(this);
			return result;
		}
		GC.KeepAlive(this);
		return 0f;
	}

	public unsafe void setOverrideOutlineSetting([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fpr(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getOverrideOutlineSetting()
	{
		if (obj != null)
		{
			bool result = Module1.fpn(obj);
			GC.KeepAlive(this);
			return result;
		}
		GC.KeepAlive(this);
		return false;
	}

	public unsafe void setDistanceFadeEnable([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fqy(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getDistanceFadeEnable()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fpo(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void setReceiveDecal([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (obj != null)
		{
			Module1.fqz(obj, flg);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool getReceiveDecal()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fpp(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Static pair for the common outline enable flag; it passes no material pointer, so no
	/// instance is involved.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool getCommonDrawOutlineEnable()
	{
		return Module1.fpw();
	}

	public static void setCommonDrawOutlineEnable([MarshalAs(UnmanagedType.U1)] bool flg)
	{
		Module1.fpv(flg);
	}

	/// <summary>
	/// Static pair for the common outline width, with no null fallback because nothing here is
	/// pointer-based.
	/// </summary>
	public static float getCommonOutlineWidth()
	{
		return Module1.fpy();
	}

	public static void setCommonOutlineWidth(float w)
	{
		Module1.fpx(w);
	}

	/// <summary>
	/// Passes obj straight to native code and returns its answer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isEnableSetCastShadow()
	{
		bool result = Module1.fqv(obj);
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Only the explicit Dispose path releases the native object; with disposing false nothing is
	/// freed.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	/// <summary>
	/// Frees through the shared GfxObject entry, then nulls obj so a second Dispose does nothing.
	/// </summary>
	private unsafe void destroy()
	{
		if (obj != null)
		{
			Module1.euc((zalvabexGfx.GfxObject*)obj);
			obj = null;
		}
		GC.KeepAlive(this);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
