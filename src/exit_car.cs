/*
 * On Escape, closes Not_Coins_Canvas first, else select_car_popup, and only when both are closed
 * loads the Home scene through LoadManager.StartLoading.
 */
using UnityEngine;

public class exit_car : MonoBehaviour {

void Update () {
		 if (Input.GetKeyDown(KeyCode.Escape))
		{
		if(GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().enabled = false;
				return;
			}
		else if(GameObject.Find("select_car_popup").GetComponent<Canvas>().isActiveAndEnabled)
			{
				GameObject.Find("select_car_popup").GetComponent<Canvas>().enabled = false;
				return;
			} 
			else if(!GameObject.Find("Not_Coins_Canvas").GetComponent<Canvas>().isActiveAndEnabled && !GameObject.Find("select_car_popup").GetComponent<Canvas>().isActiveAndEnabled)
			{
				FindObjectOfType<LoadManager>().StartLoading("Home");
				return;
			}
			
	}
 
}
}
