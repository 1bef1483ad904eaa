using UnityEngine;

public class ChristmasGroundChanger : MonoBehaviour {
	private tk2dSprite groundObject;
	// Use this for initialization
	void Start () {
		groundObject = GetComponent<tk2dSprite> ();
		// Integer Range excludes the max, so one of sprites 0–5 is picked.
		groundObject.SetSprite (Random.Range (0, 6));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
