/*
 * Flies the object left at 6 units per second while it bobs on a sine wave around offset (its
 * start height plus its y scale), and moves it ahead of the player once it falls 30 units behind.
 */
using UnityEngine;

public class BeeMovementScript : MonoBehaviour 
{
	public float step;
	public float offset;
	public float time;
	public Transform player;
	public float distance;
	
	
	void Awake()
	{
		//Set layer here
		gameObject.layer = 13;
	}
	
	// Use this for initialization
	void Start () 
	{
		offset = transform.position.y + transform.localScale.y;
	}
	
	void FixedUpdate () 
	{
		if((player.position.x - transform.position.x) > 30f)
		{
			// The integer Random.Range adds 0 to 9 units on top of distance.
			transform.position = new Vector3(player.position.x + distance + Random.Range(0,10), transform.position.y, transform.position.z);
		}	
		transform.position -= new Vector3(6 * Time.deltaTime,0,0);
		step += 0.1f;
		if (step > 999999)
			step = 1;
		
		// step grows by 0.1 per physics tick, not per second, so the bob speed depends on the
		// fixed timestep.
		transform.position = new Vector3 (transform.position.x, Mathf.Sin(step) + offset, transform.position.z);
	}
}
