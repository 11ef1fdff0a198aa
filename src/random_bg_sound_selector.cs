/*
 * Rotates background sound among the first three children across scene loads. Start activates the
 * child whose index is stored under "bg_selector", then nxt stores the next index modulo 3, so
 * loads go 0, 1, 2, 0.
 */
using UnityEngine;

public class random_bg_sound_selector : MonoBehaviour {

    int i;

	// Use this for initialization
	void Start () {
	
        i=PlayerPrefs.GetInt("bg_selector");
        sync(i);
    
	}

    void sync(int k)
    {
        switch (k)
        {
            case 0:
                transform.GetChild(i).gameObject.SetActive(true);
                break;
            case 1:
                transform.GetChild(i).gameObject.SetActive(true);
                break;
            default:
                transform.GetChild(i).gameObject.SetActive(true);
                break;


        }
        nxt();



    }

    public void nxt()
    {
        i++;
        i = i % 3;
        PlayerPrefs.SetInt("bg_selector",i);



    }

}
