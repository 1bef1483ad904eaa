using UnityEngine;

public class PetalsChanger : MonoBehaviour 
{
	private tk2dSprite petalsSprite;
	// Use this for initialization
	void Start () 
	{
		petalsSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 4, so sprite ids 0–3 are picked.
		petalsSprite.SetSprite(Random.Range(0,4));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
