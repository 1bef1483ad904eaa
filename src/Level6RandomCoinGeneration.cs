/*
 * Spawns pickups near follow in batches of coinCount, choosing coin[0] about half the time,
 * coin[1] about 30% and coin[2] about 20%. Start lays out the first batch. The static
 * coinCollected, which CollectableScript raises whenever a pickup leaves play, tells Update when
 * the whole batch is gone, and respawn then lays out a new batch further right. Each trigger hit
 * from a layer-1 object adds one more pickup.
 */
using UnityEngine;

public class Level6RandomCoinGeneration : MonoBehaviour 
{
	private int iCoin = 0;
	public static int coinCollected = 0;
	private Vector3 position;
	private Quaternion rotation;
	private Vector3 respawnPosition;
	private Vector3 coinPos;
	public Transform follow;
	public Transform rightBound;
	public GameObject[] coin;
	/// <summary>
	/// A float, but it serves as the batch size and as the top of the weighting range.
	/// </summary>
	public float coinCount;
	public float coinRangeY;
	public float coinRangeX;
	public float coinStartY;
	public float coinStartZ;
	private float random;
	/// <summary>
	/// Starts at 1, so the first respawn shifts its batch 5 units right, the second 10, and so on.
	/// </summary>
	private int respawnCount = 1;
	private int mangoCount;
	public static int oilCollected;
	public static bool allMangoesDone;
	
	void Awake()
	{
		// Static fields persist across scene loads, so the flag is cleared here for each new
		// scene.
		allMangoesDone = false;
	}
	// Use this for initialization
	void Start () 
	{
		respawnCount = 1;
		// The statics are cleared for the same reason, so a new run counts from zero.
		coinCollected = 0;
		oilCollected = 0;
		rotation = Quaternion.identity;
		mangoCount = 0;
		iCoin = 0;

		while(iCoin < coinCount)
		{
			//First random to bias the object drop of Gold Coin by 50%, diamond by 30% and the mango by 20%.
			
			coinPos = new Vector3(Random.Range(follow.position.x, follow.position.x + coinRangeX),coinStartY + iCoin * coinRangeY, coinStartZ);
			
			// Example with coinCount 10: a draw of 3.7 gives coin[0], 6.2 gives coin[1] and 9.1
			// gives coin[2].
			random = Random.Range(0f, coinCount);
			if(random <= 0.5f * coinCount)
			{
				Instantiate(coin[0], coinPos, coin[0].transform.rotation);
			}
			else if(random <= 0.8f * coinCount && random >= 0.5f * coinCount)
			{
				Instantiate(coin[1], coinPos, coin[1].transform.rotation);
			}
			else
			{
				// Both branches spawn coin[2]; it counts toward mangoCount only while levelPlaying
				// is above 1 and allMangoesDone is clear.
				if((BackgroundManager.levelPlaying > 1) && (!allMangoesDone))
				{
					Instantiate(coin[2], coinPos, coin[2].transform.rotation);
					mangoCount++;
				}
				else
					Instantiate(coin[2], coinPos, coin[2].transform.rotation);
			}
			iCoin++;
		}//end while
	}
	
	void Update () 
	{
		print ("Coin Collected:" + coinCollected);
		// coinCollected is cleared before respawn so the new batch is counted from zero;
		// respawnCount grows only afterwards.
		if(coinCollected >= coinCount)
		{
			coinCollected = 0;
			respawn();
			respawnCount++;
		}

		
		//This combination will be different for the 18 mangoes
		if((mangoCount >= 18) && (BackgroundManager.levelPlaying == 2))
		{
			allMangoesDone = true;
		}
		if((mangoCount >= 20) && (BackgroundManager.levelPlaying == 3))
		{
			allMangoesDone = true;
		}
		if((mangoCount >= 18) && (BackgroundManager.levelPlaying == 4))
		{
			allMangoesDone = true;
		}
		if((mangoCount >= 18) && (BackgroundManager.levelPlaying == 5))
		{
			allMangoesDone = true;
		}
	}
	void OnTriggerEnter(Collider hit)
	{
		rotation = Quaternion.identity;
		if(hit.gameObject.layer == 1)//That number belongs to Invisible Wall collider
		{
			// iCoin keeps counting from where the batch loop stopped, so each extra pickup sits
			// one coinRangeY step above the previous one.
			position = new Vector3(Random.Range(follow.position.x, follow.position.x + coinRangeX),coinStartY + iCoin * coinRangeY, coinStartZ);
			random = Random.Range(0f, coinCount);
			if(random <= 0.5f * coinCount)
			{
				Instantiate(coin[0], position, rotation);
			}
			else if(random <= 0.8f * coinCount && random >= 0.5f * coinCount)
			{
				Instantiate(coin[1], position, rotation);
			}
			else
			{
				if((BackgroundManager.levelPlaying > 1) && (!allMangoesDone))
				{
					Instantiate(coin[2], position, coin[2].transform.rotation);
					mangoCount++;
				}
				else
					Instantiate(coin[2], position, coin[2].transform.rotation);
			}
				
			iCoin++;
			// The layer-1 object is destroyed, so each such object adds only one pickup.
			Destroy(hit.gameObject);
		}
	}
	
	private void respawn()
	{
		iCoin = 0;
		while(iCoin < coinCount)
		{
			// The height is random between follow's y and a top that rises by coinRangeY with each
			// iCoin, plus 15.
			respawnPosition = new Vector3(Random.Range(follow.position.x, follow.position.x + coinRangeX),Random.Range(follow.position.y, follow.position.y + coinStartY + iCoin * coinRangeY + 15),
			                              coinStartZ);
			random = Random.Range(0f, coinCount);
			if(random <= 0.5f * coinCount)
			{
				Instantiate(coin[0], respawnPosition + new Vector3(5 * respawnCount,0f,0f), coin[0].transform.rotation);
			}
			else if(random <= 0.8f * coinCount && random >= 0.5f * coinCount)
			{
				Instantiate(coin[1], respawnPosition + new Vector3(5 * respawnCount,0f,0f), coin[1].transform.rotation);
			}
			else
			{
				if((BackgroundManager.levelPlaying > 1) && (!allMangoesDone))
				{
					Instantiate(coin[2],respawnPosition + new Vector3(5 * respawnCount,0f,0f), coin[2].transform.rotation);
					mangoCount++;
				}
				else
					Instantiate(coin[2],respawnPosition + new Vector3(5 * respawnCount,0f,0f), coin[2].transform.rotation);
			}
			iCoin++;
		}
	}
}
