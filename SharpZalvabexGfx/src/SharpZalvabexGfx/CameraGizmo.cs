using System;
using System.Runtime.InteropServices;
using SharpZalvabexGfx;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public partial class CameraGizmo : IDisposable
{
	/// <summary>
	/// Private pointer; only members of this partial class can reach it.
	/// </summary>
	private unsafe zalvabexGfx.CameraGizmo *obj;

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// Release happens only when disposing is true.
			destroy();
		}
	}

	/// <summary>
	/// Destroys and frees the owned gizmo once; obj is cleared afterwards.
	/// </summary>
	private unsafe void destroy()
	{
		if (obj != null)
		{
			Module1.DestroyCameraGizmo(obj, 1u);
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
