/*
 * Puts this object on layer 13, and once it trails the player by more than 40 units on x, moves it
 * 150 to 199 units ahead.
 */
using UnityEngine;

public class AnimalRibScript : MonoBehaviour 
{
	public Transform player;
	
	void Awake()
	{
		//Set layer here
		gameObject.layer = 13;
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void FixedUpdate () 
	{
		if((player.position.x - 10 - transform.position.x) > 30f)
		{
			transform.position = new Vector3(player.position.x + 100f + Random.Range(50,100), transform.position.y, transform.position.z);
		}
	}
}
