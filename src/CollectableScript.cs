/*
 * Pickup behaviour: each pickup that leaves play adds one to the coin counter of the current
 * level's generator, whether the player touched it or the camera left it more than 25 units
 * behind. That counter is how the generator tells that its batch is gone. A player touch also
 * spawns coinParticle and, by this object's tag, raises the mango or coin tally or refills health,
 * and sets a sound flag.
 */
using UnityEngine;

public class CollectableScript : MonoBehaviour 
{
	public GameObject coinParticle;
	private float particleTime;
	private bool particleNow;
	private bool pointShow;
	
	void Awake()
	{
		//Set layer here
		gameObject.layer = 13;
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// camera.x - x - 15 > 10 means the camera is more than 25 units past this pickup.
		if(Camera.mainCamera.transform.position.x-transform.position.x-15 > 10)	{
			
			if(BackgroundManager.levelPlaying == 6)
			{
				Level6RandomCoinGeneration.coinCollected++;
			}
			else
			{
				RandomCoinGeneration.coinCollected++;
			}
			
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		print("Mango Hits " + other.gameObject.tag);
		if(other.gameObject.tag == "Player")
		{
			if(BackgroundManager.levelPlaying == 6)
			{
				Level6RandomCoinGeneration.coinCollected++;
			}
			else
			{
				RandomCoinGeneration.coinCollected++;
			}
			Instantiate(coinParticle, transform.position, Quaternion.identity);
			if(gameObject.tag == "mango")
			{
				PointCalculateScript.mangoCollected ++;
				Level1SoundManager.mangoCollectPlaying = true;
			}
			if(gameObject.tag == "coin")
			{
				PointCalculateScript.coinCollected ++;
				Level1SoundManager.coinCollectPlaying = true;
			}
			if(gameObject.tag == "heart")
			{
				// A heart sets health straight to 100 and sets the coin sound flag.
				PlayerCollision.health = 100f;
				Level1SoundManager.coinCollectPlaying = true;
			}
			Destroy(gameObject);
		}
	}
}
