using UnityEngine;

/// <summary>
/// The player's state that other scripts set: a heart fills health to 100, and DukhuMove raises
/// comingSoon.
/// </summary>
public class PlayerCollision : MonoBehaviour 
{
	public static float health = 100f;
	public static bool comingSoon;
}
