using UnityEngine;

public class Level7GlowingLightChanger : MonoBehaviour 
{
	private tk2dSprite glowingSprite;
	// Use this for initialization
	void Start () 
	{
		glowingSprite = GetComponent <tk2dSprite>();
		glowingSprite.SetSprite(Random.Range(0,5));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
