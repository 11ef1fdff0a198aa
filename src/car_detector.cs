/*
 * Counts respawns and reacts when the car hits an obstacle. A collision with layer 9 or with an
 * object tagged target stores that object in g. If respawns remain, it shows Respawn_canvas and
 * fires the re_spawn animation once, guarded by lock_res; if none remain, it shows
 * GameOver_Canvas. Respawn_call hands off to respawn_control only while respawns remain.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class car_detector : MonoBehaviour {
    GameObject g;
    public static int respawn_count;
    bool respawn;
    public static bool lock_res;
    // Use this for initialization
    void Start()
    {
        lock_res = false;
        // Each scene load starts with three respawns; the field is static, so car_detail and other
        // scripts read the same value.
        respawn_count = 3;
        GameObject.Find("res_text").GetComponent<Text>().text = respawn_count.ToString();
        respawn = false;
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.layer == 9 || other.gameObject.tag =="target")
        {
            g = other.gameObject;
            if (respawn_count > 0)
            {
                GameObject.Find("Respawn_canvas").GetComponent<Canvas>().enabled = true;
              

                // lock_res stays true after the first trigger, so later collisions show the canvas
                // without replaying the animation until something resets the flag.
                if (!lock_res)
                {
                    print("respawn");
                    GameObject.Find("re_spawn").GetComponent<Animator>().SetTrigger("play");
                    lock_res = true;
                }
            }
            else
            {
                print("game_over");
                GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;

            }
        }
        
           
    }
    public void Respawn_call()
    {
        if (respawn_count > 0)
        {
            FindObjectOfType<respawn_control>().respwan();
        }
    }

    IEnumerator check_point()
    {
        
        yield return new WaitForSeconds(2);
       
        // Vector3.zero counts as no checkpoint recorded, and the game ends instead; g must have a
        // child named player for the reset below.
        if (checkpoint.pos !=Vector3.zero)
        {

            
            g.transform.position = checkpoint.pos;
            g.transform.eulerAngles = checkpoint.rotation;
            g.transform.Find("player").gameObject.transform.localPosition = Vector3.zero;
            g.transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("stable");
        }
        else
        {
            GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;

        }

    }
}
