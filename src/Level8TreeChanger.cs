using UnityEngine;

public class Level8TreeChanger : MonoBehaviour 
{
	private tk2dSprite treeSprite;
	// Use this for initialization
	void Start () 
	{
		treeSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 4, so sprite ids 0–3 are picked.
		treeSprite.SetSprite(Random.Range(0,4));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
