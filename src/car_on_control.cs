/*
 * Fills the car showroom UI for the car index stored under the PlayerPrefs key car_name. Start
 * activates the matching child of this object. One branch per index from 1 to 9 then colours that
 * many pickup children red and writes the booster, name, price and status texts. Each branch also
 * resets selected to 0, so Buttons_Event.plaing_modes asks for a selection again. It then reads
 * that car's own unlock flag and shows or hides Lock, car_price and buynow together. Indices above
 * 9 match no branch and leave those widgets as the scene set them.
 */
using UnityEngine;
using UnityEngine.UI;



public class car_on_control : MonoBehaviour {
    public GameObject pickup;
    public GameObject booster;
    public GameObject carname;
    public GameObject price;
    public GameObject status;
    public GameObject select_icon;
    public GameObject car_price;
    public GameObject buynow;
    public GameObject Lock;
	// Use this for initialization
	void Start () {
        // The bound is childCount+1 so that i reaches childCount; with child i-1 activated,
        // car_name 1 maps to child 0 and car_name equal to childCount maps to the last child.
        for (int i = 0; i < transform.childCount+1; i++)
        {
            if (PlayerPrefs.GetInt("car_name") == i)
            {

                // Example: car_name 3 matches when i is 3 and activates child index 2.
                transform.GetChild(i-1).gameObject.SetActive(true);

            }
        }

        if (PlayerPrefs.GetInt("car_name") == 1)
        {
            // The loop count equals the car index, so car 1 colours only child 0 and car 6 colours
            // children 0 to 5; car 9 needs pickup to have at least nine children.
            for (int i = 0; i < 1; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            // Showing any car clears the selection, so Buttons_Event.Select_car must run again
            // before plaing_modes will load the next scene.
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            // The int and the string are concatenated, giving the text 1x; the later branches give
            // 2x up to 9x in the same way.
            booster.GetComponent<Text>().text = 1 + "x";
            carname.GetComponent<Text>().text = "MAZDA-TX";
            price.GetComponent<Text>().text = "FREE";
            status.GetComponent<Text>().text = "UNLOCKED";
            // GetInt returns 0 for a key never written, so a car whose flag was never set shows as
            // locked here, even this free one.
            int  x = PlayerPrefs.GetInt("yellow1");
          
            // Only the value 1 counts as unlocked; all three purchase widgets are switched
            // together, so they are never partly shown.
            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }



        }
        else if (PlayerPrefs.GetInt("car_name") == 2)
        {
            // Same pattern as car 1 with index 2: two red markers, booster 2x, and its own unlock
            // key.
            for (int i = 0; i < 2; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 2 + "x";
            carname.GetComponent<Text>().text = "ZEUS";
            // Prices rise by 800 per index, 800 times (index minus 1), so car 2 costs 800 and car
            // 5 costs 800 times 4, which is 3200.
            price.GetComponent<Text>().text ="800";
            status.GetComponent<Text>().text = "LOCKED";
            // Each car reads a different PlayerPrefs key, so unlocking one car leaves the others
            // locked.
            int x = PlayerPrefs.GetInt("Tocus");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 3 + "x";
            carname.GetComponent<Text>().text = "PACER-T";
            // Index 3 follows the price rule: 800 times 2 gives 1600.
            price.GetComponent<Text>().text = "1600";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("navy_blue");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 4)
        {
            for (int i = 0; i < 4; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 4 + "x";
            carname.GetComponent<Text>().text = "RTH-66";
            // Index 4: 800 times 3 gives 2400, with four red markers.
            price.GetComponent<Text>().text = "2400";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("blue");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 5 + "x";
            carname.GetComponent<Text>().text = "DEMON";
            price.GetComponent<Text>().text = "3200";
            status.GetComponent<Text>().text = "LOCKED";
            // As in every branch, a missing or non-1 value for this key shows the lock, price and
            // buy button.
            int x = PlayerPrefs.GetInt("black");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 6)
        {
            // Index 6 colours children 0 through 5.
            for (int i = 0; i < 6; i++)
            {
                
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 6 + "x";
            carname.GetComponent<Text>().text = "DIESEL V8";
            // Index 6: 800 times 5 gives 4000.
            price.GetComponent<Text>().text = "4000";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("green");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 7)
        {
            for (int i = 0; i < 7; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 7 + "x";
            carname.GetComponent<Text>().text = "BEN-HUR";
            // Index 7: 800 times 6 gives 4800.
            price.GetComponent<Text>().text ="4800";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("gray");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 8)
        {
            for (int i = 0; i < 8; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 8 + "x";
            carname.GetComponent<Text>().text = "SPEED-X";
            // Index 8: 800 times 7 gives 5600.
            price.GetComponent<Text>().text = "5600";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("yellow");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
         else if (PlayerPrefs.GetInt("car_name") == 9)
        {
            // Index 9, the last branch, colours children 0 to 8; car_name values above 9 skip
            // every branch.
            for (int i = 0; i < 9; i++)
            {
                pickup.transform.GetChild(i).gameObject.GetComponent<Image>().color = Color.red;
            }
            PlayerPrefs.SetInt("selected", 0);
            select_icon.SetActive(true);
            booster.GetComponent<Text>().text = 9 + "x";
            carname.GetComponent<Text>().text = "LIGHT WAVE";
            // Index 9: 800 times 8 gives 6400, the highest price shown.
            price.GetComponent<Text>().text = "6400";
            status.GetComponent<Text>().text = "LOCKED";
            int x = PlayerPrefs.GetInt("lambhogini");

            if (x == 1)
            {
                Lock.SetActive(false);
                car_price.SetActive(false);
                buynow.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                car_price.SetActive(true);
                buynow.SetActive(true);
            }
        }
	}
}
