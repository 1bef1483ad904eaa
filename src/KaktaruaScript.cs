using UnityEngine;

public class KaktaruaScript : MonoBehaviour {
	private	tk2dSprite	kaktaruaSprite;

	// Use this for initialization
	void Start () {
		kaktaruaSprite = GetComponent<tk2dSprite> ();
		// Integer Range excludes the max, so one of sprites 0–3 is picked.
		kaktaruaSprite.SetSprite (Random.Range (0, 4));
	}

	// Update is called once per frame
	void Update () {

	}
}
