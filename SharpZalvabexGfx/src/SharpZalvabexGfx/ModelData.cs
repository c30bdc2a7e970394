/*
 * Wraps a native model pointer with an own flag that decides whether this wrapper may release it.
 * The constructor leaves own false, so a wrapped model is released only if a caller sets own.
 * ReleaseForToolWithSync and destroy both release owned models through the GfxObject entry, and
 * only ReleaseForToolWithSync then calls evc. Queries return fixed values when obj is null, and
 * vrmGetTextureNum asks native code only after isVrm returns true.
 */
using System;
using System.Runtime.InteropServices;
using ModelExporter;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public partial class ModelData : IDisposable
{
	public enum VrmLookAtType
	{
		None = -1,
		Bone = 0,
		BlendShape = 1,
		Texture = 2
	}

	public unsafe zalvabexGfx.ModelData *obj;

	public bool own;

	public unsafe ModelData(zalvabexGfx.ModelData* o)
	{
		own = false;
		obj = o;
	}

	public unsafe void ReleaseForToolWithSync()
	{
		if (own)
		{
			if (obj != null)
			{
				Module1.ffp((zalvabexGfx.GfxObject*)obj);
			}
			obj = null;
			// evc runs only on the owned path, after the pointer has been cleared.
			Module1.evc();
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reports true when there is no model, unlike the boolean queries isVrm, which fall back to
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool evalMaterialCount()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fqt(obj);
		}
		else
		{
			result = true;
		}
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void validateVertexDesc()
	{
		if (obj != null)
		{
			Module1.fqs(obj);
		}
		GC.KeepAlive(this);
	}

	public unsafe void clearMaterialGUID()
	{
		if (obj != null)
		{
			Module1.fqu(obj);
		}
		GC.KeepAlive(this);
	}

	public unsafe void setSkinnedBoundSphereRadiusScale(float v)
	{
		if (obj != null)
		{
			Module1.fqb(obj, v);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Scale reads as 1 when there is no model.
	/// </summary>
	public unsafe float getSkinnedBoundSphereRadiusScale()
	{
		float result;
		if (obj != null)
		{
			result = Module1.fqc(obj);
		}
		else
		{
			result = 1f;
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Hands the raw pointer, which may be null, to a new ModelDataWrap.
	/// </summary>
	public unsafe ModelDataWrap GetModelData()
	{
		ModelDataWrap modelDataWrap = new ModelDataWrap();
		modelDataWrap.SetModel(new IntPtr(obj));
		return modelDataWrap;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool isVrm()
	{
		bool result;
		if (obj != null)
		{
			result = Module1.fqa(obj);
		}
		else
		{
			result = false;
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Returns 0 for a null or non-VRM model; isVrm already checks obj for null before the native
	/// count is read.
	/// </summary>
	public unsafe int vrmGetTextureNum()
	{
		if (isVrm())
		{
			int result = Module1.fkf(obj);
			GC.KeepAlive(this);
			return result;
		}
		GC.KeepAlive(this);
		return 0;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	/// <summary>
	/// Like ReleaseForToolWithSync without the sync: only an owned model is let go.
	/// </summary>
	private unsafe void destroy()
	{
		if (own)
		{
			if (obj != null)
			{
				Module1.ffp((zalvabexGfx.GfxObject*)obj);
			}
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
