using UnityEngine;
using UnityEngine.UI;
public class coins_shower : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs at least one CoinText object in the scene, or this throws.
        GameObject.FindGameObjectWithTag("CoinText").GetComponent<Text>().text = CoinManager.GetCoins().ToString();

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
