using UnityEngine;

public class Level7BackHillChanger : MonoBehaviour 
{
	private tk2dSprite backHillSprite;
	// Use this for initialization
	void Start () 
	{
		backHillSprite = GetComponent <tk2dSprite>();
		backHillSprite.SetSprite(Random.Range(0,3));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
