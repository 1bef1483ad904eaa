using UnityEngine;

public class FrontObjectChanger : MonoBehaviour {
	private tk2dSprite frontObject;
	// Use this for initialization
	void Start () {
		frontObject = GetComponent<tk2dSprite> ();
		// Integer Range excludes the max, so one of sprites 0–7 is picked.
		frontObject.SetSprite (Random.Range (0, 8));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
