using UnityEngine;
using UnityEngine.UI;

public class car_enabler : MonoBehaviour {
    public GameObject[] cars;
    public GameObject[] hotspots;
	// Use this for initialization
	void Start () {

        // "car_name" is 1-based; with the key unset it reads 0 and cars[-1] throws.
        int x = PlayerPrefs.GetInt("car_name");
        cars[x-1].SetActive(true);
        hotspots[x-1].SetActive(true);
       
	}
	
	// Update is called once per frame
	void Update () {

    }
}
