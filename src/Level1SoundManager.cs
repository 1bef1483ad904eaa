/*
 * Plays hit and pickup sounds asked for through static flags: other code sets a flag true, and the
 * next fixed step plays that clip once and clears the flag.
 */
using UnityEngine;

public class Level1SoundManager : MonoBehaviour {
	public AudioClip hitSound;
	public AudioClip coinCollectSound;
	public AudioClip mangoCollectSound;
	public static bool hitSoundPlaying = false;
	public static bool coinCollectPlaying;
	public static bool mangoCollectPlaying;
	// Use this for initialization
	void Start () {
		// Static flags keep their values across scene loads, so clearing them here drops requests
		// left over from an earlier scene.
		hitSoundPlaying=false;
		coinCollectPlaying = false;
		mangoCollectPlaying = false;
	}
	
	void FixedUpdate () {
		if(hitSoundPlaying){
			audio.clip = hitSound;
			audio.PlayOneShot(hitSound);
			hitSoundPlaying = false;
		}
		if(coinCollectPlaying){
			audio.clip = coinCollectSound;
			audio.PlayOneShot(coinCollectSound);
			coinCollectPlaying = false;
		}
		if(mangoCollectPlaying){
			audio.clip = mangoCollectSound;
			audio.PlayOneShot(mangoCollectSound);
			mangoCollectPlaying = false;
		}
	}
}
