/*
 * Plays the images array as a looping frame animation. Each object is shown for time seconds,
 * counted only once Loading_Canvas is active and enabled, then hidden before the next one appears.
 * After the last image it wraps to the first.
 */
using UnityEngine;
using System.Collections;

public class gif_player : MonoBehaviour {


    public GameObject[] images;
    private int count = 0;
    public float time;

	// Use this for initialization
	void Start () {

        play_gif();



    }

    public void play_gif()
    {
        if (count < images.Length)
        {
            images[count].gameObject.SetActive(true);

            StartCoroutine("wait");
        }
        else
        {
            count = 0;
            play_gif();
        }
           
    }

    IEnumerator wait()
    {
        // Polling every 0.05 seconds holds the current frame while the loading canvas is hidden.
        while (!GameObject.Find("Loading_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
        {

            yield return new WaitForSeconds(0.05f);
        }


        yield return new WaitForSeconds(time);

        images[count].gameObject.SetActive(false);
        count++;
        play_gif();
    }
}
