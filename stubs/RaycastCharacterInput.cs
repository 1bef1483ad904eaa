// Stand-in for the raycast platform controller's input: x is set by what drives the player.
using UnityEngine;

public class RaycastCharacterInput : MonoBehaviour
{
	public float x;
}
