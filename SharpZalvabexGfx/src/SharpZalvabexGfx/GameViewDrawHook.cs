/*
 * Connects a native draw-hook callback to a managed object. The native struct carries an IntPtr,
 * and call turns it back into a GCHandle to find the GameViewDrawHook. It wraps the native command
 * buffer in an InternalCommandBuffer, runs the virtual gameviewHookDraw, then disposes the wrapper
 * if it is disposable. Disposing frees the native struct once and clears the pointer.
 */
using System;
using System.Runtime.InteropServices;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

unsafe public struct NativeGameViewDrawHook
{
	public IntPtr managed;
}

public partial class GameViewDrawHook : IDisposable
{
	public unsafe NativeGameViewDrawHook *native;

	/// <summary>
	/// Does nothing by default; subclasses override it to draw at the given hook point.
	/// </summary>
	public virtual void gameviewHookDraw(InternalCommandBuffer icb, GameViewDrawHookPoint point)
	{
	}

	/// <summary>
	/// obj must be the IntPtr form of a GCHandle whose target is a GameViewDrawHook, or the cast
	/// below fails.
	/// </summary>
	public static unsafe void call(void* obj, zalvabexGfx.GameViewDrawCommandBuffer* icb, zalvabexGfx.GameViewDrawHookPoint point)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(obj));
		GameViewDrawHook gameViewDrawHook = (GameViewDrawHook)handle.Target;
		InternalCommandBuffer internalCommandBuffer = new InternalCommandBuffer(icb);
		gameViewDrawHook.gameviewHookDraw(internalCommandBuffer, (GameViewDrawHookPoint)point);
		(internalCommandBuffer as IDisposable)?.Dispose();
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			destroy();
		}
	}

	private unsafe void destroy()
	{
		if (native != null)
		{
			Module1.FreeMemory(native);
			native = null;
		}
		GC.KeepAlive(this);
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
