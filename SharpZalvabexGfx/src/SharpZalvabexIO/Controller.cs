/*
 * Gets its native controller pointer from fqn at construction and never releases it.
 */
using System;

namespace SharpZalvabexIO;

public class Controller
{
	public unsafe zalvabexIO.Controller *obj;

	public unsafe Controller()
	{
		obj = Module1.fqn();
		GC.KeepAlive(this);
	}
}
