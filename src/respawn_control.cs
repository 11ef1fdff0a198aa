/*
 * Handles the respawn prompt. respwan spends one of car_detector.respawn_count, updates both
 * counter texts, and hides the prompt. It also clears the slowdown triggers, restores normal time,
 * and resets the driver child's position and animation. Finally it stops the car and moves it to
 * the checkpoint's position and rotation. close_respawn instead ends the run with the game over
 * canvas and pauses all audio after 2.7 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class respawn_control : MonoBehaviour
{
    public void respwan()
    {
        // With no respawns left, the button does nothing.
        if (car_detector.respawn_count > 0)
        {
            car_detector.respawn_count--;


            car_detector.lock_res = false;
            GameObject.Find("res_text").GetComponent<Text>().text = car_detector.respawn_count.ToString();
            GameObject.Find("respawn_count").transform.GetChild(0).GetComponent<Text>().text = car_detector.respawn_count.ToString();

            if (GameObject.Find("Respawn_canvas").GetComponent<Canvas>().isActiveAndEnabled)
            {
                GameObject.Find("Respawn_canvas").GetComponent<Canvas>().enabled = false;
                GameObject.Find("re_spawn").GetComponent<Animator>().SetTrigger("normal");
            }

            if (slowdown.triggered)
                slowdown.triggered = false;

            if (not_slowdown.triggered)
                not_slowdown.triggered = false;

            Time.timeScale = 1;

            GameObject.FindGameObjectWithTag("Player").transform.Find("player").transform.localPosition = new Vector3(0, 0, 0);
            GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("rotate_right");


            // Both velocities are cleared before the move, so no motion carries over to the
            // checkpoint.
            GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().velocity = Vector3.zero;
            GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().angularVelocity = Vector3.zero;


            GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>().Move(0, -1, -1, 0);

            GameObject.FindGameObjectWithTag("Player").transform.position = checkpoint.pos;
            GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = checkpoint.rotation;

        }
    }

    public void close_respawn()
    {
        GameObject.Find("Respawn_canvas").GetComponent<Canvas>().enabled = false;
        GameObject.Find("re_spawn").GetComponent<Animator>().SetTrigger("normal");
        GameObject.Find("bg_sound").gameObject.SetActive(false);
        Sounds.Win();
        // The delay lets the Sounds.Win clip play before AudioListener.pause silences everything.
        Invoke("disable_audio", 2.7f);
        GameObject.Find("GameOver_Canvas").GetComponent<Canvas>().enabled = true;
    }

    public void disable_audio()
    {
        AudioListener.pause = true;

    }



}
