/*
 * Creates a native particle effect from a path and display ID, with a flag chosen by the two
 * constructors. The path goes to native code as a temporary UTF-8 string that is freed after the
 * call. rel releases the effect once on Dispose. setScale only stores mScale, and draw is empty,
 * so neither reaches native code.
 */
using System;
using System.Runtime.InteropServices;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public partial class ParticleInstance : IDisposable
{
	public unsafe zalvabexGfx.ParticleInstance *obj;

	/// <summary>
	/// Records the flag given at construction; nothing here reads it back.
	/// </summary>
	public bool useEfkTransform;

	/// <summary>
	/// Starts at 1; only setScale writes it.
	/// </summary>
	private float mScale = 1f;

	public ParticleInstance(string path, uint displayID, [MarshalAs(UnmanagedType.U1)] bool useEfkTransformSetting)
	{
		ctorCore(path, displayID, useEfkTransformSetting);
	}

	/// <summary>
	/// Same as the three-argument constructor with the flag false.
	/// </summary>
	public ParticleInstance(string path, uint displayID)
	{
		ctorCore(path, displayID, useEfkTransformSetting: false);
	}

	/// <summary>
	/// Creates the native particle for the effect at path, shown on the display displayID.
	/// </summary>
	private unsafe void ctorCore(string path, uint displayID, bool useEfkTransformSetting)
	{
		useEfkTransform = useEfkTransformSetting;
		IntPtr str = Marshal.StringToCoTaskMemUTF8(path);
		obj = Module1.fna((sbyte*)str, displayID, useEfkTransformSetting);
		Marshal.FreeCoTaskMem(str);
		GC.KeepAlive(this);
	}

	private unsafe void rel()
	{
		if (obj != null)
		{
			Module1.euc((zalvabexGfx.GfxObject*)obj);
			obj = null;
		}
		GC.KeepAlive(this);
	}

	public void draw(Render tgt)
	{
	}

	public void setScale(float s)
	{
		mScale = s;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			rel();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
