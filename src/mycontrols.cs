/*
 * Switches driving input between on-screen buttons (0), a steering wheel (1) and neither (2),
 * stored under PlayerPrefs "mycontrols". nxt cycles this value modulo 3, and sync shows the
 * matching controls and switch sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class mycontrols : MonoBehaviour {

    public GameObject steering;
    public GameObject buttons;
    public GameObject swtch;

    public Sprite[] img;



    // Use this for initialization
    void Start()
    {
        sync(PlayerPrefs.GetInt("mycontrols"));
    }

    void sync(int k)
    {
        switch (k)
        {
            case 0:
                buttons.SetActive(true);
                steering.SetActive(false);
                // Resets the shared input value when this mode is chosen, so it starts from
                // neutral.
                User.horizontal = 0;
                break;
            case 1:
                steering.SetActive(true);
                buttons.SetActive(false);
                // The wheel's axis and rotation are zeroed together, so the image matches the
                // input.
                Steering.axis = 0;
                steering.transform.eulerAngles=Vector3.zero;
                break;
            default:
                buttons.SetActive(false);
                steering.SetActive(false);
                break;
        }

        // img needs at least three sprites, one per mode index.
        swtch.GetComponent<Image>().sprite = img[k];
    }

    public void nxt()
    {
        if (GameObject.Find("sounds"))
        { Sounds.Tap(); }
        int sel=PlayerPrefs.GetInt("mycontrols");
        sel++;
        sel = sel % 3;
        PlayerPrefs.SetInt("mycontrols", sel);
        sync(sel);
    

   

    }



}
