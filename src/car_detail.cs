/*
 * Marks a car in the scene that the player can take over. A trigger shows drive_button while
 * something is inside it. When the player can afford the price, car1 deducts the coins and hands
 * the car to booster_control. It then swaps player controls for car controls, points the camera
 * and checkpoint at the car, and removes every car_detail object, including this one. Start
 * registers this component as cc.cd, which is where booster_control gets the mass from.
 */
using UnityEngine;
using UnityEngine.UI;

public class car_detail : MonoBehaviour {
    public GameObject drive_button;
    public CarController cc;
    public CarUserControl cuc;
    public CarAudio ca;
    public GameObject car;
    public GameObject player;
    public GameObject playercontrol;
    public GameObject carcontrol;
    public GameObject nos;
    public GameObject booster_button;
    public GameObject slide_button;
    public int mass;
    public int price;
    // Use this for initialization
    void Start()
    {

        cc.cd = this;
       
    }

    /// <summary>
    /// Any collider entering the trigger shows the button; there is no tag test.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {


        drive_button.SetActive(true);
    }
    void OnTriggerExit(Collider other)
    {
        drive_button.SetActive(false);
    }

    public void car1()
    {
        
      
       
            // Nothing happens when coins are below price; a price of 0 passes the check and skips
            // the deduction.
            if (CoinManager.GetCoins() >= price)
            {
                if (price != 0)
                {
                    CoinManager.GrabCoins(price);
                }
                carcontrol.transform.GetChild(0).GetComponent<booster_control>().cc = cc;
                carcontrol.transform.GetChild(0).GetComponent<booster_control>().car = car;


                if (car.transform.Find("character_photo") != null)
                {
                    car.transform.Find("character_photo").gameObject.SetActive(true);
                }
                GameObject.FindGameObjectWithTag("speedometer").GetComponent<Animator>().SetTrigger("show");
                car.tag = "Player";
                Destroy(player);
                car.tag = "Player";
                // The checkpoint records cc's pose before the optional move to the checkpoint
                // object below, and car_detector later restores this stored pose.
                checkpoint.pos = cc.transform.position;
                checkpoint.rotation = cc.transform.eulerAngles;
                follow_car.settarget(cc.transform);
                playercontrol.SetActive(false);
                carcontrol.SetActive(true);
                cc.enabled = true;
                cuc.enabled = true;
                ca.enabled = true;
             
                nos.SetActive(true);
                booster_button.SetActive(true);
                car.transform.Find("player").tag = "target";
                // Destroy takes effect at the end of the frame, so the lines after this loop still
                // run although this object is among those removed.
                car_detail[] ae1 = FindObjectsOfType<car_detail>();
                foreach(car_detail h in ae1)
                {
                    Destroy(h.gameObject);
                }
                drive_button.SetActive(false);
               
                if (GameObject.Find("checkpoint") != null)
                {
                    car.transform.position = GameObject.Find("checkpoint").transform.position;
                }
                // Shows the static respawn count that car_detector reset to 3 in its Start.
                GameObject.Find("respawn_count").transform.GetChild(0).GetComponent<Text>().text = car_detector.respawn_count.ToString();
               
                
            }
        }
      
    }
