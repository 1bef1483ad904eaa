using UnityEngine;

public class Level3WaterPlantChanger : MonoBehaviour 
{
	private tk2dSprite waterPlant;
	// Use this for initialization
	void Start () 
	{
		waterPlant = GetComponent <tk2dSprite>();
		// Integer Random.Range excludes its max, so sprite ids 0–3 are picked.
		waterPlant.SetSprite(Random.Range(0,4));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
