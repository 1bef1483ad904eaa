using UnityEngine;

public class Level7BackHillChanger : MonoBehaviour 
{
	private tk2dSprite cloudSprite;
	// Use this for initialization
	void Start () 
	{
		cloudSprite = GetComponent <tk2dSprite>();
		cloudSprite.SetSprite(Random.Range(0,3));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
