// Stand-in for 2D Toolkit's sprite: it keeps the sprite id it is set to; there is no renderer.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int spriteId = -1;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}
