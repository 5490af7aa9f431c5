// A plain stand-in for the UnityScript runtime, which NuGet does not serve: only the namespace that
// the compiled scripts name. It is no part of the game.
namespace UnityScript.Lang
{
	internal class Unused { }
}
