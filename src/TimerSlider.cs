/*
 * Counts a booster timer down while booster_control.boostclick is set, shrinking the first child's
 * x scale to value over max. In the last 4 seconds the fill turns red and the animator gets
 * "timeout"; otherwise it shows the normal colour and gets "stop". At zero it sets
 * booster_control.istimer_ended, restores normal car speed, empties the bar and calls timeOver if
 * one is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerSlider : MonoBehaviour
{


    public delegate void TimeOver();

    Transform fill;

    public Animator anim;

    public Color normal;

    public float max;

    public float value;

    Vector2 v;

    public TimeOver timeOver;



    // Use this for initialization
    void Start()
    {
        fill = transform.GetChild(0);
        v = fill.localScale;
        // Example: value 10 with max 20 starts the bar at half width.
        v.x = GetScale(value);

        fill.localScale = v;
    }

    // Update is called once per frame
    void Update()
    {

        if (booster_control.boostclick == true)
        {
            if (value > 0)
            {
                value -= Time.deltaTime;

                v.x = GetScale(value);
                fill.localScale = v;
                if (value <= 4)
                {
                    anim.SetTrigger("timeout");
                    transform.GetChild(0).GetComponent<Image>().color = Color.red;

                }
                else
                {
                    transform.GetChild(0).GetComponent<Image>().color = normal;
                    anim.SetTrigger("stop");


                }
                if (value <= 0)
                {
                    booster_control.istimer_ended = true;
                    GameObject.Find("booster_button").GetComponent<booster_control>().normal_car_Speed();
                    v.x = 0;
                    fill.localScale = v;

                    // Runs once, because after this value is no longer above zero and the whole
                    // block is skipped.
                    if (timeOver != null)
                        timeOver();


                }
            }
        }
    }

    private float GetScale(float val)
    {
        return value / max;
    }
}
