/*
 * Stores a projection and view matrix pair and otherwise returns fixed answers. getColor with
 * depth gives opaque white, viewVolumeCheck and isSameScene always return true, and the texture
 * getters return null. Every setter except setViewMatrix does nothing. Each static getter builds a
 * new unowned Render, so two calls never return the same object. addDrawable draws the drawable at
 * once against this render.
 */
using System.Runtime.InteropServices;
using SharpZalvabexMath;

namespace SharpZalvabexGfx;

public class Render
{
	/// <summary>
	/// True only when the sized constructor is used; that constructor ignores its priority, width
	/// and height.
	/// </summary>
	public bool owned;

	public Matrix4 proj;

	public Matrix4 view;

	public Render(int priority, int width, int height)
	{
		owned = true;
	}

	public Render()
	{
		owned = false;
	}

	public void Release()
	{
	}

	public Texture getColorTexture()
	{
		return null;
	}

	public Texture getDepthTexture()
	{
		return null;
	}

	public void setClearMask(uint mask)
	{
	}

	public void setClearColor(float r, float g, float b, float a)
	{
	}

	public void setViewport(int x, int y, int width, int height)
	{
	}

	public void getColor(int x, int y, int w, int h, uint[] buffer)
	{
	}

	/// <summary>
	/// Leaves depth untouched and returns 1 in every channel.
	/// </summary>
	public Color getColor(int x, int y, ref float depth)
	{
		Color result = default(Color);
		result.RChannel = 1f;
		result.GChannel = 1f;
		result.BChannel = 1f;
		result.AlphaChannel = 1f;
		return result;
	}

	public static Render getDefaultRender()
	{
		return new Render();
	}

	public static Render getRender2D()
	{
		return new Render();
	}

	public static Render getRenderL()
	{
		return new Render();
	}

	public static Render getRenderR()
	{
		return new Render();
	}

	public void setViewMatrix(Matrix4 proj, Matrix4 view)
	{
		this.proj = proj;
		this.view = view;
	}

	public void addDrawable(Drawable drawable)
	{
		drawable.draw(this);
	}

	/// <summary>
	/// Copies out the matrices last stored by setViewMatrix, or their initial values if it was
	/// never called.
	/// </summary>
	public void getViewMatrix(ref Matrix4 proj, ref Matrix4 view)
	{
		proj = this.proj;
		view = this.view;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool viewVolumeCheck(Vector3 pos, float radius)
	{
		return true;
	}

	public void setAmbientColor(Vector3 color)
	{
	}

	public void makeBatchAndDrawCall()
	{
	}

	public static void makeBatchAndDrawCallAll()
	{
	}

	public virtual void draw()
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool isSameScene(Render s1, Render s2)
	{
		return true;
	}
}
