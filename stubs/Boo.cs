// A plain stand-in for the runtimes of Boo and UnityScript, which NuGet does not serve: the two
// members that the compiled scripts call. It is no part of the game.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		public static int UnboxInt32(object value) => Convert.ToInt32(value);
	}
}

namespace UnityScript.Lang
{
	internal class Unused { }
}
