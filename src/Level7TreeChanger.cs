using UnityEngine;

public class Level7TreeChanger : MonoBehaviour 
{
	private tk2dSprite treeSprite;

	// Use this for initialization
	void Start () 
	{
		treeSprite = GetComponent <tk2dSprite>();
		treeSprite.SetSprite(Random.Range(0,7));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
