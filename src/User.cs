/*
 * Publishes the steering and throttle values as statics that CarUserControl reads each physics
 * step. FixedUpdate picks one steering source: UI buttons through sh and rh, the on-screen wheel
 * through Steering.axis, or device tilt.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class User : MonoBehaviour {

    public static float vertical = 0.0f;
    public static float horizontal = 0.0f;
    public GameObject steering,button;
    int front = 0;
        // Use this for initialization
	void Start () {
			if (PlayerPrefs.GetInt ("Sound") == 0) {
				AudioListener.pause = false;
			} 
            // The statics outlive a scene reload, so they are cleared here to stop a car from
            // starting in motion.
            vertical = 0.0f;
            horizontal = 0.0f;
            not_slowdown.triggered = false;

        }
    void FixedUpdate(){

        // While the button panel is active, horizontal is left as sh and rh set it.
        if (button.activeInHierarchy)
        {
        }
        else if (steering.activeInHierarchy)
        {
            horizontal = Steering.axis;
           
        }
        else { 
            float values = Input.acceleration.x;
            // There is a dead zone of ±0.1 g, and outside it the tilt gives a fixed full lock of
            // ±2, not a proportional value.
            if (values > -0.1f && values < 0.1f)
            {
                horizontal = 0.0f;
            }
            else if (values < 0)
            {

                horizontal = -2;
            }
            else
            {

                horizontal = 2;
            }
        }
    }
    public void sh(int f) {
          // For example, sh(-1) gives -2, which matches the tilt range.
          horizontal = f*2;
        

    }
    public void rh() {
        horizontal = 0.0f;
    }




    public void sv(int f)
    {

        // front is stored so that rv knows whether the released input was reverse.
        front = f;
        // Reversing while neither slowdown flag is triggered makes the player's animator switch to
        // the rear camera.
        if (f < 0 && !not_slowdown.triggered && !slowdown.triggered)
        {
            GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("backcamera");
        }
        vertical = f;
    }
    public void rv() { 
        // This undoes the rear camera only if the last sv call was negative.
        if(front<0 && !not_slowdown.triggered && !slowdown.triggered) { 
      GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("frontcamera");
            }
        vertical = 0.0f;
    }
}
