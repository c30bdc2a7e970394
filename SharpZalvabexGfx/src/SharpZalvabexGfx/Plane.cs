/*
 * Disposing releases the plane's primitive through releasePrimitive, and only when disposing is
 * true.
 */
using System;
using System.Runtime.InteropServices;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public partial class Plane : Primitive, IDisposable
{
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	private void destroy() => releasePrimitive();

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
