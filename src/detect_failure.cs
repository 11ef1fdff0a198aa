using UnityEngine;
using System.Collections;

/// <summary>
/// Every 2 seconds, checks whether the car's wheels are on the ground while its center is.
/// </summary>
public class detect_failure : MonoBehaviour {

	public Transform[] wheels;
	public Transform center;
	// Use this for initialization
	void Start () {
        StartCoroutine("wait");
	}
	
	// Update is called once per frame
	void Update () {
	}

    public bool cast_center()
    {
      // Layer mask 1 means layer 0 only, and triggers are skipped. The ray follows the car's own
      // down, so it points up when the car is flipped.
      return  Physics.Raycast( center.position, transform.TransformDirection(Vector3.down), .2f, 1, QueryTriggerInteraction.Ignore);//will cast a ray down from where the center orientation is facing, raylength must be changed eighter by out put. passing .2 because we dont want it be be directly in contact with the platform but the bottom of the wheel. what is after raylength allows us to choose the layer that we want it to detect. last argument lets frame work know to avoid triggers in the light position
    }

	public bool wheel1(Transform wheel)
	{
		return  Physics.Raycast( wheel.position, transform.TransformDirection(Vector3.down), .2f, 1, QueryTriggerInteraction.Ignore);
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		if (cast_center () == true) {
			int  i =0;
			for (int j = 0; j<wheels.Length; j++) {//make sure all 4 are above the ground
				bool b = wheel1 (wheels[j]);
				
				if(b == true)
					i++;
		}
		
			// Example: with the center ray hitting and only 2 of 4 wheels hitting, game over
			// opens.
			if (i < 3) {

				GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;
	
		}

       }
       // Restarts itself, so the check repeats every 2 seconds while the object is active.
       StartCoroutine("wait");
}
}
