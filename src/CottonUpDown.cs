/*
 * Bobs the object up and down along sin(step) around its start height plus its y scale, with step
 * growing by 0.03 per physics tick.
 */
using UnityEngine;

public class CottonUpDown : MonoBehaviour 
{
	public float step;
	public float offset;
	
	// Use this for initialization
	void Start () 
	{
		offset = transform.position.y + transform.localScale.y;
	}
	
	void FixedUpdate () 
	{	
		step += 0.03f;
		
		if (step > 999999)
			step = 1;
		
		transform.position = new Vector3 (transform.position.x, Mathf.Sin(step) + offset, transform.position.z);
	}
}
