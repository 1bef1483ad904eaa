/*
 * Eases the camera toward target on each physics tick, closing the x gap 4.5 times faster than the
 * y gap; with oneDirectionOnly it moves only while target is ahead on x.
 */
using UnityEngine;

public class CameraFollowFloater : MonoBehaviour 
{
	public Transform target;
	public bool oneDirectionOnly;
	
	void Update()
	{
		// Keeps the device screen on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;        
	}
	
	void FixedUpdate() 
	{
		float diff_x = target.position.x - transform.position.x;
		float diff_y = target.position.y - transform.position.y;
		
		if(!oneDirectionOnly || diff_x > 0)
			transform.Translate(diff_x * Time.deltaTime * (4.5f), diff_y * Time.deltaTime, 0);
	}
}
