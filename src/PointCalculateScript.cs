using UnityEngine;

/// <summary>
/// The level's score: CollectableScript counts each coin and mango taken, and the platform chains
/// read them as the level goals.
/// </summary>
public class PointCalculateScript : MonoBehaviour 
{
	public static int coinCollected;
	public static int mangoCollected;
}
