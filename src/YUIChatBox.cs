using UnityEngine;

/// <summary>
/// The game's chat box: TextChat, with the game's own lines in colour.
/// </summary>
public class YUIChatBox : TextChat
{
	/// <summary>
	/// type 1 is a top-up from the spin log (blue), 2 a charge (red).
	/// </summary>
	public void WriteSelf (int type, string text)
	{
		AddString (type == 1 ? Color.blue : Color.red, text);
	}
}
