/*
 * Stores the clicked object's name, parsed as an integer, as car_name, then loads the car scene.
 */
using UnityEngine;



public class car_name_generation : MonoBehaviour {

    public void car_name()
    {
        PlayerPrefs.SetInt("car_name", int.Parse(gameObject.name));
        Application.LoadLevel("car");
    }
}
