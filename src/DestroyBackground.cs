/*
 * Chains level segments: once the player is at least 1 unit past a segment's x, that segment
 * spawns one successor 51 units to its right, and it removes itself when the player is 58 units
 * past. The successor is lastPlatform once the level goal is met (level 1: 10 coins; levels 2 to
 * 11 and 13 to 19: 15 mangoes; levels 12 and 51: at once). Otherwise it is a random entry of
 * platforms, sometimes with a health pickup.
 */
using UnityEngine;

public class DestroyBackground : MonoBehaviour 
{
	private GameObject player;
	/// <summary>
	/// Set once the successor is spawned; the 1-unit test stays true on every later tick, so
	/// without this flag a new segment would spawn every tick.
	/// </summary>
	private bool instantiatePlatform;
	public GameObject[] platforms;
	public GameObject lastPlatform;
	public GameObject health;
	/// <summary>
	/// Cached in Start from the static that BackgroundManager sets in Awake.
	/// </summary>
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
		// Destroy takes effect only at the end of the frame, so on the tick this fires the spawn
		// test below still runs and the successor is not lost.
		if (player.transform.position.x-transform.position.x >= 58f)//58f is the original for 800*400
		{
			Destroy(gameObject);
		}
		if(player.transform.position.x-transform.position.x >= 1f)//1 for original
		{
			if(!instantiatePlatform)
			{
				instantiatePlatform = true;
				// Checked in order and the first match wins; level 1 counts coins, the other
				// numbered levels count mangoes.
				if(level == 1 && PointCalculateScript.coinCollected >= 10)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 2 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 3 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 4 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 5 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 6 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 7 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 8 && PointCalculateScript.mangoCollected >= 15)
				{
					// Level 8 places its final piece one unit lower than the other levels do.
					Instantiate(lastPlatform, transform.position + new Vector3(51f, -1,0),Quaternion.identity);
				}
				else if(level == 9 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 10 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 11 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 13 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 14 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 15 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 16 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 17 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 18 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 19 && PointCalculateScript.mangoCollected >= 15)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 51)
				{
					// Levels 51 and 12 have no goal: the first segment the player passes already
					// spawns lastPlatform.
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else if(level == 12)
				{
					Instantiate(lastPlatform, transform.position + new Vector3(51f, 0,0),Quaternion.identity);
				}
				else
				{
					// Integer Random.Range excludes its upper bound, so any index of platforms can
					// come up; the array needs at least one entry.
					Instantiate(platforms[Random.Range(0,platforms.Length)], transform.position + new Vector3(51f, 0,0),Quaternion.identity);
					// Yields 0, 1 or 2; only 1 spawns health, a one-in-three chance, and a null
					// health skips it.
					int position = Random.Range(0,3);
					if((position == 1 && health != null))
					{
						// The pickup goes above the new segment at a fixed height, whatever this
						// segment's y is.
						Instantiate(health, new Vector3(transform.position.x + 51f, 4.089852f, 0), Quaternion.identity);
					}
				}
			}
		}
	}
}
