using UnityEngine;

public class BushChanger : MonoBehaviour 
{
	private tk2dSprite bushSprite;
	// Use this for initialization
	void Start () 
	{
		bushSprite = GetComponent <tk2dSprite>();
		bushSprite.SetSprite(Random.Range(0,3));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
