using UnityEngine;

/// <summary>
/// Puts every object with this script on layer 13 in Awake, so the layer is set before any Start or
/// physics step runs.
/// </summary>
public class Level3TriggerScript : MonoBehaviour 
{
	void Awake () 
	{
		//Set layer here
		gameObject.layer = 13;
	}
	
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
