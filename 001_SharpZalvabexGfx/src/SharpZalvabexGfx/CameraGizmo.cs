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
			fuc();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
