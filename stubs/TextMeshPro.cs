// A plain stand-in for TextMeshPro's text component, which cannot be had here. It is no part of the game.
namespace TMPro
{
	public class TextMeshProUGUI
	{
		public string text;
	}
}
