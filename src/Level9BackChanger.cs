using UnityEngine;

public class Level9BackChanger : MonoBehaviour 
{
	private tk2dSprite backSprite;
	// Use this for initialization
	void Start () 
	{
		backSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 6, so sprite ids 0–5 are picked.
		backSprite.SetSprite(Random.Range(0,6));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
