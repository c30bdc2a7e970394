/*
 * Builds a native material instance from a Material. It allocates memory through fge, constructs
 * the instance over it with the material's pointer, and stores the result in obj with ownptr true.
 * If construction throws, the finally block runs the unwind helper on ptr; a failed allocation
 * leaves obj null.
 */
using System;
using System.Runtime.InteropServices;

namespace SharpZalvabexGfx;

public partial class MaterialInstance : IDisposable
{
	public bool ownptr;

	public unsafe zalvabexGfx.MaterialInstance *obj;

	public unsafe MaterialInstance(Material mtl)
	{
		obj = null;
		ownptr = true;
		zalvabexGfx.MaterialInstance* ptr = (zalvabexGfx.MaterialInstance*)Module1.fge(104uL);
		// flag is set only once the constructor call has returned, so the finally block cleans up
		// ptr only when that call threw.
		bool flag = false;
		zalvabexGfx.MaterialInstance* result;
		try
		{
			if (ptr != null)
			{
				result = Module1.fgc(ptr, mtl.obj);
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				Module1.___CxxCallUnwindDelDtor(&Module1.fgd, ptr);
			}
		}
		obj = result;
		GC.KeepAlive(this);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	/// <summary>
	/// Frees the instance this wrapper built; one it does not own is only let go.
	/// </summary>
	private unsafe void destroy()
	{
		if (ownptr && obj != null)
		{
			Module1.fgd(obj);
		}
		obj = null;
		GC.KeepAlive(this);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
