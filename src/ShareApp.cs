/*
 * Handles menu buttons. It shares a store-page link as plain text through an Android send intent,
 * opens that page for rating, and loads the Game scene with the static fast flag set false or
 * true. The link is built in Awake from the running app's identifier, so shareText relies on Awake
 * having run first.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour {
	 
	public static bool fast;
  public string subject;
  string body;

  void Awake(){		 
	 body = "Downlod from https://play.google.com/store/apps/details?id=" + Application.identifier + "&hl=en"; 
    
  }

  /// <summary>
  /// Builds an ACTION_SEND intent of type text/plain with subject and body as extras, then starts
  /// it from Unity's current activity. These Java calls resolve only on an Android player.
  /// </summary>
  public void shareText()
  {
	Sounds.Tap ();
    AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
    AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
    intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
    intentObject.Call<AndroidJavaObject>("setType", "text/plain");
    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
    intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
    AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");        
    currentActivity.Call("startActivity", intentObject);
  }
	 
	// Playing game
    public void Play() {
		fast = false;
        Application.LoadLevel("Game");        
    }

	// Fast game
	public void PlayFast() {
		fast = true;
		Application.LoadLevel("Game");
	}

    // Rateit
    public void Rate() {
        GameObject.Find("tap_sound").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier  + "&hl=en");
    }	 

}
