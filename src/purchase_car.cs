/*
 * Buys the car shown in the shop, using the price from the Text tagged price, where FREE counts as
 * 0. If the coins suffice, they are deducted, the car is marked owned by storing 1 under the
 * active Capsule child's name, and the price, buy and lock objects are hidden. Otherwise
 * Not_Coins_Canvas is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class purchase_car : MonoBehaviour {

    string s;

	// Use this for initialization
	void Start () {
	
	}
	
	public void purchase()
    {
        string selectedcars = GameObject.FindGameObjectWithTag("price").GetComponent<Text>().text;
        if (selectedcars == "FREE")
        {
            selectedcars = 0.ToString();
        }
        if (CoinManager.GetCoins() >= int.Parse(selectedcars))
            {

                CoinManager.GrabCoins(int.Parse(selectedcars));

                Sounds.Buysound();

            // If several children are active, the last one wins, because the loop keeps
            // overwriting the name.
            for (int i = 0; i < GameObject.Find("Capsule").transform.childCount; i++)
            {
                if (GameObject.Find("Capsule").transform.GetChild(i).gameObject.activeInHierarchy)
                {
                    selectedcars =GameObject.Find("Capsule").transform.GetChild(i).gameObject.transform.name;
                }
            }

            PlayerPrefs.SetInt(selectedcars, 1);
            GameObject.Find("car_price").gameObject.SetActive(false);

            GameObject.Find("buynow").gameObject.SetActive(false);

            GameObject.Find("lock").gameObject.SetActive(false);
             
            }
            else
            {
                GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().enabled = true;
             }
	}
}
