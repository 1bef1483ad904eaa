using UnityEngine;

public class BeeMovement : MonoBehaviour 
{
	public float speed = 0.5f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Lerp clamps t to 1, so once Time.time passes one second the full random jitter of up to
		// ±speed/2 is applied each frame.
		transform.position = Vector3.Lerp(transform.position, transform.position + 
		                                  new Vector3((Random.value - 0.5f) * speed, 0, (Random.value - 0.5f) * speed), Time.time);
	}
}
