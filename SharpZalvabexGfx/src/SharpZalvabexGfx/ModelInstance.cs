/*
 * Holds a native model instance, its ModelData, and a bounding box in the min and max fields,
 * which nothing here reads. playMotion sends the motion name to native code as a temporary UTF-8
 * string, along with a blend time and a flag. Disposing releases the instance once through the
 * GfxObject entry.
 */
using System;
using System.Runtime.InteropServices;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public partial class ModelInstance : IDisposable
{
	public unsafe zalvabexGfx.ModelInstance *NativeInstance;

	public ModelData Data;

	public float minX;

	public float minY;

	public float minZ;

	public float maxX;

	public float maxY;

	public float maxZ;

	public unsafe zalvabexGfx.ModelInstance* getNativeModelInstance()
	{
		return NativeInstance;
	}

	/// <summary>
	/// Shorthand for the three-argument form with flg false.
	/// </summary>
	public void playMotion(string name, float blendTime)
	{
		playMotion(name, blendTime, false);
	}

	public unsafe void playMotion(string name, float blendTime, [MarshalAs(UnmanagedType.U1)] bool flg)
	{
		if (NativeInstance != null)
		{
			// The UTF-8 copy lives only for the native call and is freed right after it.
			IntPtr str = Marshal.StringToCoTaskMemUTF8(name);
			Module1.fkp(NativeInstance, (sbyte*)str, blendTime, flg);
			Marshal.FreeCoTaskMem(str);
		}
		GC.KeepAlive(this);
	}

	private unsafe void destroy()
	{
		if (NativeInstance != null)
		{
			Module1.euc((zalvabexGfx.GfxObject*)NativeInstance);
			NativeInstance = null;
		}
		GC.KeepAlive(this);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
