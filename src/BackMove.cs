/*
 * Scrolls the material's main texture offset only while the character input x is positive, with
 * the offset growing the longer it moves.
 */
using UnityEngine;

public class BackMove : MonoBehaviour {

	public float MoveInX = 0.05f;
	public float MoveInY;
	float multiplier;
	public RaycastCharacterInput characterInput;
	void Start () {
		multiplier =0;
	}
	
	void FixedUpdate () {
		if(characterInput.x>0) {
			// The multiplier never resets, so ten moving steps give 0.1, an X offset of 0.005 at
			// the default MoveInX.
			multiplier += 0.01f;
			
			float offsetX = multiplier * MoveInX;
			float offsetY = multiplier * MoveInY;
			
			renderer.material.SetTextureOffset ("_MainTex", new Vector2(offsetX, offsetY));
		}
	}
}
