/*
 * Steps through nine car models one at a time. next and prevoius hide every entry of myobjs, move
 * the 1-based index k by one, show myobjs[k-1] and save k under the car_name PlayerPrefs key,
 * which Start reads back so the last car viewed survives a restart. They then refill the booster,
 * name, price and status labels for that car. next paints the first k pickup children red, and
 * prevoius paints those past k white. A per-car PlayerPrefs key equal to 1 hides the lock, price
 * and buy-now objects; any other value shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoll_car_models : MonoBehaviour {

	/// <summary>
	/// Car models indexed 0 to 8. The guards read myobjs[8] and myobjs[0], and the steps show
	/// myobjs[k-1], so the array needs at least nine entries.
	/// </summary>
	public GameObject[] myobjs;
	/// <summary>
	/// 1-based number of the car on show, written to car_name after every step so Start can restore
	/// it. next and prevoius keep it between 1 and 9.
	/// </summary>
	int k;
	/// <summary>
	/// Parent of the indicator images. next colours children 0 to k-1 red and prevoius colours
	/// children k to 8 white, so it needs at least nine children.
	/// </summary>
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
	void Start ()
	{
		// An unset key reads as 0, so a first launch stores 1 and starts on the first car.
		k = PlayerPrefs.GetInt ("car_name");
		if(k==0)
		{
		k = 1;
		PlayerPrefs.SetInt ("car_name", 1);
		}
		
		
		
	}
	/// <summary>
	/// Advances to the following car, then refills the labels and lock objects from the branch that
	/// matches the newly saved car number.
	/// </summary>
	public void next()
	{
		// Does nothing while the last model is active in the hierarchy, so at the end of the list
		// the hide-all step below never runs and the current car stays visible.
		if(this.myobjs[8].activeInHierarchy == false){
	
		// Hiding every model first leaves myobjs[k-1] as the only visible one, whatever was active
		// before.
		foreach(GameObject go in myobjs){
			go.SetActive(false);
		}
		
			// Everything from here, including the per-car branches, runs only when a later car
			// exists. For example, k = 4 becomes 5, car_name is saved as 5 and myobjs[4] is shown.
			if(this.k < 9)
			{
			this.k ++;
				PlayerPrefs.SetInt ("car_name", k);
				// The model index is always one less than the car number, so car 5 is myobjs[4].
				myobjs[k-1].gameObject.SetActive(true);
				// Each switch clears the stored selected flag to 0 and shows select_icon; the
				// branches below repeat both steps.
				PlayerPrefs.SetInt("selected", 0);
				select_icon.SetActive(true);
				
				if(PlayerPrefs.GetInt("car_name") == 1)
				{
					for (int i = 0; i <1; i++) {
					print ("1");
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					
					booster.GetComponent<Text>().text = 1 + "x";
					carname.GetComponent<Text>().text = "MAZDA-TX";
					price.GetComponent<Text>().text = "FREE";
					status.GetComponent<Text>().text = "LOCKED";
					int yellow = PlayerPrefs.GetInt ("yellow1");
				
					if(yellow == 1)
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
			
				
				
				
				// Each branch follows one pattern for car n. It colours the first n pickup
				// children red, writes n followed by x into booster, sets the name, price and
				// status labels, then reads that car's own ownership key from PlayerPrefs.
				if (PlayerPrefs.GetInt("car_name") == 2)
				{
					// For car 2 this colours children 0 and 1; the branches for higher cars widen
					// the same loop, up to nine children.
					for (int i = 0; i <2; i++) {
						print ("2");
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					// The booster text is the car number followed by x, so it reads 2x here.
					booster.GetComponent<Text>().text = 2 + "x";
					carname.GetComponent<Text>().text = "ZEUS";
					price.GetComponent<Text>().text = "800";
					status.GetComponent<Text>().text = "LOCKED";
					// Each car has its own key, and only the exact value 1 counts as owned. A key
					// that was never set reads as 0, so the car starts locked.
					int blue = PlayerPrefs.GetInt ("Tocus");
				
					// Owned hides the lock, the price and the buy-now button, and not owned shows
					// all three. Every car shares these three objects, so each branch sets all of
					// them.
					if(blue == 1)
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
					for (int i = 0; i <3; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 3 + "x";
					carname.GetComponent<Text>().text = "PACER-T";
					price.GetComponent<Text>().text = "1600";
					status.GetComponent<Text>().text = "LOCKED";
					int navy_blue = PlayerPrefs.GetInt ("navy_blue");
				
					if(navy_blue == 1)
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
					for (int i = 0; i <4; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);


					
					booster.GetComponent<Text>().text = 4 + "x";
					carname.GetComponent<Text>().text = "RTH-66";
					price.GetComponent<Text>().text = "2400";
					status.GetComponent<Text>().text = "LOCKED";
					int blue = PlayerPrefs.GetInt ("blue");
				
					if(blue == 1)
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
					for (int i = 0; i <5; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 5 + "x";
					carname.GetComponent<Text>().text = "DEMON";
					price.GetComponent<Text>().text = "3200";
					status.GetComponent<Text>().text = "LOCKED";
					int black = PlayerPrefs.GetInt ("black");
				
					if(black == 1)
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
					for (int i = 0; i <6; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);


					
					booster.GetComponent<Text>().text = 6 + "x";
					carname.GetComponent<Text>().text = "DIESEL V8";
					price.GetComponent<Text>().text = "4000";
					status.GetComponent<Text>().text = "LOCKED";
					int green = PlayerPrefs.GetInt ("green");
				
					if(green == 1)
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
					for (int i = 0; i <7; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 7 + "x";
					carname.GetComponent<Text>().text = "BEN-HUR";
					price.GetComponent<Text>().text = "4800";
					status.GetComponent<Text>().text = "LOCKED";
					int gray = PlayerPrefs.GetInt ("gray");
				
					if(gray == 1)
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
					for (int i = 0; i <8; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);


					
					booster.GetComponent<Text>().text = 8 + "x";
					carname.GetComponent<Text>().text = "SPEED-X";
					price.GetComponent<Text>().text = "5600";
					status.GetComponent<Text>().text = "LOCKED";
					int yellow = PlayerPrefs.GetInt ("yellow");
				
					if(yellow == 1)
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
					// The last car colours all nine children, indices 0 to 8.
					for (int i = 0; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.red;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 9 + "x";
					carname.GetComponent<Text>().text = "LIGHT WAVE";
					price.GetComponent<Text>().text = "6400";
					status.GetComponent<Text>().text = "LOCKED";
					int yellow = PlayerPrefs.GetInt ("lambhogini");
				
					if(yellow == 1)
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
		
	}
	
	/// <summary>
	/// Steps back to the previous car with the same hide-all, show-one pattern as next, then
	/// refills the labels and lock objects for the car number saved in car_name.
	/// </summary>
	public void prevoius()
	{
		// Does nothing while the first model is active, mirroring the end-of-list guard in next.
		if(this.myobjs[0].activeInHierarchy == false){
		foreach(GameObject go in myobjs){
			go.SetActive(false);
		}
		if(this.k > 1)
		{
			// For example, k = 5 becomes 4, car_name is saved as 4 and myobjs[3] is shown.
			this.k --;
			PlayerPrefs.SetInt ("car_name", k);
	    	myobjs[k-1].gameObject.SetActive(true);
		}
		
				// These branches sit outside the k > 1 block and read car_name back from
				// PlayerPrefs, so they use the value just saved.
				if(PlayerPrefs.GetInt("car_name") == 1)
				{
					// Going back to car 1 whitens children 1 to 8 and leaves child 0 as it was.
					for (int i = 1; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);
					
					booster.GetComponent<Text>().text = 1 + "x";
					carname.GetComponent<Text>().text = "MAZDA-TX";
					// Price labels are display strings set per car; for car 1 the label is text
					// rather than a number.
					price.GetComponent<Text>().text = "FREE";
					status.GetComponent<Text>().text = "LOCKED";
					// Car 1 also checks its own ownership key, so it shows as locked until that
					// key is 1, even with its price label set as it is.
					int yellow = PlayerPrefs.GetInt ("yellow1");
				
					if(yellow == 1)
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
					for (int i = 2; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 2 + "x";
					carname.GetComponent<Text>().text = "ZEUS";
					price.GetComponent<Text>().text = "800";
					status.GetComponent<Text>().text = "LOCKED";
					int blue = PlayerPrefs.GetInt ("Tocus");
				
					if(blue == 1)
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
					// Each branch whitens from index n up to 8, so the first n children keep the
					// red that next gave them. For car 3, children 3 to 8 turn white and 0 to 2
					// are left alone.
					for (int i = 3; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 3 + "x";
					carname.GetComponent<Text>().text = "PACER-T";
					price.GetComponent<Text>().text = "1600";
					status.GetComponent<Text>().text = "LOCKED";
					int navy_blue = PlayerPrefs.GetInt ("navy_blue");
				
					if(navy_blue == 1)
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
					for (int i = 4; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 4 + "x";
					carname.GetComponent<Text>().text = "RTH-66";
					price.GetComponent<Text>().text = "2400";
					status.GetComponent<Text>().text = "LOCKED";
					int blue = PlayerPrefs.GetInt ("blue");
				
					if(blue == 1)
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
					for (int i = 5; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 5 + "x";
					carname.GetComponent<Text>().text = "DEMON";
					price.GetComponent<Text>().text = "3200";
					status.GetComponent<Text>().text = "LOCKED";
					int black = PlayerPrefs.GetInt ("black");
				
					if(black == 1)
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
					for (int i = 6; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);


					
					booster.GetComponent<Text>().text = 6 + "x";
					carname.GetComponent<Text>().text = "DIESEL V8";
					price.GetComponent<Text>().text = "4000";
					status.GetComponent<Text>().text = "LOCKED";
					int green = PlayerPrefs.GetInt ("green");
				
					if(green == 1)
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
					for (int i = 7; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 7 + "x";
					carname.GetComponent<Text>().text = "BEN-HUR";
					price.GetComponent<Text>().text = "4800";
					status.GetComponent<Text>().text = "LOCKED";
					int gray = PlayerPrefs.GetInt ("gray");
				
					if(gray == 1)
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
					// Car 8 whitens only child 8, the one that the car 9 branch of next colours
					// red.
					for (int i = 8; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);


					
					booster.GetComponent<Text>().text = 8 + "x";
					carname.GetComponent<Text>().text = "SPEED-X";
					price.GetComponent<Text>().text = "5600";
					status.GetComponent<Text>().text = "LOCKED";
					int yellow = PlayerPrefs.GetInt ("yellow");
				
					if(yellow == 1)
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
					for (int i = 9; i <9; i++) {
						pickup.transform.GetChild (i).gameObject.GetComponent<Image> ().color = Color.white;
					}
					PlayerPrefs.SetInt("selected", 0);
					select_icon.SetActive(true);

					
					booster.GetComponent<Text>().text = 9 + "x";
					carname.GetComponent<Text>().text = "LIGHT WAVE";
					price.GetComponent<Text>().text = "6400";
					status.GetComponent<Text>().text = "LOCKED";
					int yellow = PlayerPrefs.GetInt ("lambhogini");
				
					if(yellow == 1)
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
}
