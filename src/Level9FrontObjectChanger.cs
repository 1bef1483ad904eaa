using UnityEngine;

public class Level9FrontObjectChanger : MonoBehaviour 
{
	private tk2dSprite frontSprite;
	// Use this for initialization
	void Start () 
	{
		frontSprite = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes 6, so sprite ids 0–5 are picked.
		frontSprite.SetSprite(Random.Range(0,6));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
