/*
 * Records a respawn point when the player passes through. It plays the first child's particles,
 * stores the position and the player's rotation in shared statics, and deactivates itself 0.35
 * seconds later so that it fires once.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour
{
    public static Vector3 pos,rotation;
    // Use this for initialization
    void Start()
    {
        // The statics are shared by every checkpoint, so each instance's Start zeroes them.
        pos = Vector3.zero;
        rotation = Vector3.zero;

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            transform.GetChild(0).GetComponent<ParticleSystem>().Play();
            pos = transform.position;
                rotation = other.transform.eulerAngles;
           Invoke("disable_checkpoint", 0.35f);

        }
    }
    public  void disable_checkpoint()
    {
        gameObject.SetActive(false);
    }
}
