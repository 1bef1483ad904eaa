using UnityEngine;

public class Level5FlowerChanger : MonoBehaviour 
{
	private tk2dSprite flowersSprite;
	// Use this for initialization
	void Start () 
	{
		flowersSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 3, so sprite ids 0–2 are picked.
		flowersSprite.SetSprite(Random.Range(0,3));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
