/*
 * Scrolls the main texture offset in proportion to game time; at 10 seconds the default X offset
 * is 0.5.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {

	public float MoveInX = 0.05f;
	public float MoveInY;
	
	void FixedUpdate () {
		float offsetX = Time.time * MoveInX;
		float offsetY = Time.time * MoveInY;
		
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(offsetX, offsetY));
	}
}
