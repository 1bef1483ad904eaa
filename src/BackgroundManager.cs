using UnityEngine;

public class BackgroundManager : MonoBehaviour 
{
	public GameObject[] backgrounds;
	public int level;
	public static int levelPlaying;
	
	void Awake()
	{
		// Set in Awake so that other scripts can read levelPlaying in their Start.
		levelPlaying = level;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate(){

	}
}
