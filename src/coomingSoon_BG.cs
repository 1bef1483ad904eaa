/*
 * Fills the screen with a background texture and returns to the MainMenu scene when the label-less
 * back button is clicked.
 */
using UnityEngine;

public class coomingSoon_BG : MonoBehaviour {


	public Texture2D comingSoon_BG;
	public GUIStyle back;

	void OnGUI () {
		GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height)
		                ,comingSoon_BG);
		
		// At 1920x1080 the button sits at (1500, 675) and is 240 by 270 pixels.
		if (GUI.Button(new Rect(Screen.width/2+Screen.height/2f,Screen.height/2+Screen.height/8,Screen.width/8, Screen.height/4 ),string.Empty
		               ,back)) 
		{
			Debug.Log("back to main Menu");
			Application.LoadLevel("MainMenu");
		}
		
		
	}
}
