using UnityEngine;



public class car_selection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Collisions are received but nothing is done with them.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
      
    }
}
