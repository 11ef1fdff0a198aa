/*
 * Makes a Rigidbody follow an animated pivot for a while. setup saves the current velocity, makes
 * the body kinematic and enables Update. Update copies the pivot's position and eases toward its
 * rotation. Within 1 unit of destination, reset returns the body to physics with a fifth of the
 * saved velocity and disables itself.
 */
using UnityEngine;

public class parent_follower : MonoBehaviour {


    public Transform pivot;
    public Vector3 destination;
    Vector3 velocity;

	// Use this for initialization
	void Start () {
	
	}
	
    public void setup(Transform pv)
    {
        pivot = pv;
        pivot.GetComponent<Animator>().SetTrigger("run");
        velocity = GetComponent<Rigidbody>().velocity;
        GetComponent<Rigidbody>().isKinematic = true;
        enabled = true;
    }

    public void reset()
    {
        GetComponent<Rigidbody>().isKinematic = false;

        GetComponent<Rigidbody>().velocity =( velocity*0.2f);

        enabled = false;

    }

	// Update is called once per frame
	void Update () {

        transform.position = pivot.transform.position;
      // A factor of 0.2 per second makes the rotation lag well behind the pivot.
      transform.rotation = Quaternion.Lerp(transform.rotation,pivot.rotation,Time.deltaTime * 0.2f);
        if (Vector3.Distance(transform.position, destination) < 1)
        {
            reset();
        }
	}
}
