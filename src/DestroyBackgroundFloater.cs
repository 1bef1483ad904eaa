/*
 * The same segment chain as DestroyBackground, with other goals: after 50 coins on level 1 or 16
 * mangoes on levels 2 to 5 it spawns lastPlatform 51 units right. Otherwise it spawns a random
 * platforms entry 38 units right and 15 up, with no health pickup.
 */
using UnityEngine;

public class DestroyBackgroundFloater : MonoBehaviour 
{
	private GameObject player;
	/// <summary>
	/// Guards the spawn so each segment creates one successor, because the 1-unit test stays true
	/// afterwards.
	/// </summary>
	private bool instantiatePlatform;
	
	public GameObject[] platforms;
	public GameObject lastPlatform;
	private int level;
	
	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag("Player");
		instantiatePlatform = false;
		level = BackgroundManager.levelPlaying;
	}
	void FixedUpdate () 
	{
		// Destruction is deferred to the end of the frame, so the spawn check below still runs on
		// the tick this fires.
		if (player.transform.position.x-transform.position.x >= 58f)//58f is the original for 800*400
		{
			Destroy(gameObject);
		}
		if(player.transform.position.x-transform.position.x >= 1f)//1 for original
		{
			if(!instantiatePlatform)
			{
				instantiatePlatform = true;
				if(level == 1 && PointCalculateScript.coinCollected >= 50)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 2 && PointCalculateScript.mangoCollected >= 16)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 3 && PointCalculateScript.mangoCollected >= 16)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 4 && PointCalculateScript.mangoCollected >= 16)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 5 && PointCalculateScript.mangoCollected >= 16)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else
				{
					Instantiate(platforms[Random.Range(0,platforms.Length)], transform.position + new Vector3(38,15, 0),Quaternion.identity);
				}
			}
		}
	}
}
