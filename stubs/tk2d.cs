// Stand-in for 2D Toolkit (tk2d): the sprite's color, the animator's play state and the button's message.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }
	public void Play() => Playing = true;
	public void Pause() => Playing = false;
	public void Resume() => Playing = true;
}

public class tk2dButton : MonoBehaviour
{
	// The message that the host sends when the button is pressed.
	public string TouchUp;
}
