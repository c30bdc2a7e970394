/*
 * Static VR calls. Init and IsReady pass native results straight through. Exit and GetHmdRotateY
 * act only when fsp reports ready, and GetHmdRotateY returns 0 otherwise.
 */
using System.Runtime.InteropServices;

namespace SharpZalvabexVr;

public class Func
{
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Init()
	{
		return Module1.fsy();
	}

	public static void Exit()
	{
		if (Module1.fsp())
		{
			Module1.fsx();
		}
	}

	public static float GetHmdRotateY()
	{
		if (Module1.fsp())
		{
			return Module1.fsq();
		}
		return 0f;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsReady()
	{
		return Module1.fsp();
	}
}
