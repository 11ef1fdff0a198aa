/*
 * Shows a rating prompt every few calls to Show until PlayerPrefs "feedback" becomes nonzero,
 * which happens through rate or Never. The static count and axel space the prompts further apart
 * each time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rate : MonoBehaviour
{
    public static int count = 0;

    public static int axel = 0;

    static Rate me;
    bool active = false;

    // Use this for initialization
    void Start()
    {
        me = this;
    }

    // Update is called once per frame
    void Update()
    {
        // The back key closes the prompt only while it is showing.
        if (active && Input.GetKeyDown(KeyCode.Escape))
        {
            cancel();
        }
    }

    public void Show()
    {
        count++;
        if (PlayerPrefs.GetInt("feedback") == 0 && count == 3)
        {
            transform.GetComponent<Animator>().SetTrigger("show");
            active = true;

            axel++;
            // Example: after the first prompt count is -1, so the next prompt needs four calls;
            // after the second it is -2, needing five.
            count = -axel;
        }
        else
        {
            cancel();
        }
    }

    public void rate()
    {
        Sounds.Tap();
        GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = false;
        PlayerPrefs.SetInt("feedback", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier + "&hl=en");
    }

    public void cancel()
    {
        GameObject.Find("Rate_Canvas").GetComponent<Canvas>().enabled = false;
        active = false;
    }

    public void Never()
    {
        PlayerPrefs.SetInt("feedback", 1);
    }
}
