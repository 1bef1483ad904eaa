using UnityEngine;

public class Level7BoneChanger : MonoBehaviour 
{
	private tk2dSprite boneSprite;
	// Use this for initialization
	void Start () 
	{
		boneSprite = GetComponent <tk2dSprite>();
		boneSprite.SetSprite(Random.Range(0,4));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
