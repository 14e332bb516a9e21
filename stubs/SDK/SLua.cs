// Stand-in for SLua (the Lua binding for Unity): the attribute that keeps a member out of the Lua export. Written from the callers.
using System;

namespace SLua
{
	[AttributeUsage(AttributeTargets.All)]
	public class DoNotToLua : Attribute { }
}
