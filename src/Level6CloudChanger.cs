using UnityEngine;

public class Level6CloudChanger : MonoBehaviour 
{
	private tk2dSprite cloudSprite;
	// Use this for initialization
	void Start () 
	{
		cloudSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 5, so sprite ids 0–4 are picked.
		cloudSprite.SetSprite(Random.Range(0,5));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
