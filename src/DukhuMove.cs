/*
 * Snaps the object to a fixed height, then bobs it along a sine wave each fixed step, sideways
 * when the rotation's z component is nonzero, and sets PlayerCollision.comingSoon once it rises
 * above -5.
 */
using UnityEngine;

public class DukhuMove : MonoBehaviour {
	
	public float maxUpAndDown = 1f;
	public float speed = 200f;
	protected float toRadians = Mathf.Deg2Rad;
	protected float angle;
	public int visibiltyCount;
	// Use this for initialization
	void Start () {
		transform.position = new Vector3(transform.position.x,-7.307663f,transform.position.z);
	}
	
	void FixedUpdate () {
		angle += speed * Time.deltaTime;
		// Wrapping keeps angle small without changing the motion, since the sine repeats every 360
		// degrees.
		if(angle > 360f) {
			angle -= 360f;
		}
		if(transform.rotation.z != 0)
			transform.position += new Vector3 (maxUpAndDown * Mathf.Sin(angle * toRadians), 0, 0);
		else
			transform.position += new Vector3 (0, maxUpAndDown * Mathf.Sin(angle * toRadians), 0);
		if(transform.position.y > -5f){
			PlayerCollision.comingSoon = true;
		}
	}
}
