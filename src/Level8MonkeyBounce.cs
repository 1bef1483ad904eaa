using UnityEngine;

public class Level8MonkeyBounce : MonoBehaviour 
{
	public Transform player;
	public float distance;
	public float maxUpAndDown = 1.0f; // max height the object goes above and below the normal position
	public float speed = 200.0f; // speed the object moves up and down
	/// <summary>
	/// Angle is in degrees, kept in 0..360 and turned into radians by toRadians (Mathf.Deg2Rad).
	/// </summary>
	protected float angle;
	protected float toRadians = Mathf.Deg2Rad; // A way to convert a degree angle to radians.
	
	void Awake()
	{
		//Set layer here
		gameObject.layer = 13;
	}
	
	void FixedUpdate()
	{
		// Inside FixedUpdate deltaTime is the fixed step; at 0.02 s and speed 200 that adds 4
		// degrees a step, or 90 steps per swing.
		angle += speed * Time.deltaTime;
		
		if (angle > 360)
			angle -= 360;
		
		// A nonzero quaternion z means the object is turned about z, so it swings sideways instead
		// of up and down.
		if (transform.rotation.z != 0)
		{
			transform.position += new Vector3(maxUpAndDown * Mathf.Sin (angle * toRadians), 0, 0);
		}
		else
		{
			transform.position += new Vector3(0, maxUpAndDown * Mathf.Sin (angle * toRadians), 0);
		}
		
		if((player.position.x - transform.position.x) > 50f)//50 is for 800*480
		{
			// Once 50 units behind the player, it jumps distance plus 10–49 units ahead of the
			// player.
			transform.position = new Vector3(player.position.x + distance + Random.Range(10,50), transform.position.y, transform.position.z);
		}
	}
}
