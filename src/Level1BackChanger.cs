using UnityEngine;

public class Level1BackChanger : MonoBehaviour {
	private	tk2dSprite	backSprite;
	// Use this for initialization
	void Start () {
		backSprite = GetComponent<tk2dSprite> ();
		// Integer Range excludes the max, so one of sprites 0–7 is picked.
		backSprite.SetSprite (Random.Range (0, 8));
	}

	// Update is called once per frame
	void Update () {

	}
}
