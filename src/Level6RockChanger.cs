using UnityEngine;

public class Level6RockChanger : MonoBehaviour 
{
	private tk2dSprite rockSprite;
	// Use this for initialization
	void Start () 
	{
		rockSprite = GetComponent <tk2dSprite>();
		rockSprite.SetSprite(Random.Range(0,2));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
