/*
 * Switches a settings panel between an audio tab and a controls tab. switch_audio_img and
 * switch_control_img each enable the green image and disable the white one for their own tab, do
 * the opposite for the other tab, and show only that tab's content object. Start opens the audio
 * tab when neither audio image is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingS_contol : MonoBehaviour {

    public Image a_img_white;
    public Image a_img_green;
    public Image c_img_white;
    public Image c_img_green;
    public GameObject audio_obj;
    public GameObject control_obj;


	// Use this for initialization
	void Start () {
        // Start picks a default only when both audio images are off; the control images and
        // control_obj keep whatever state the scene gave them.
        if (a_img_green.GetComponent<Image>().enabled==false && a_img_white.GetComponent<Image>().enabled==false)
        {
            a_img_green.GetComponent<Image>().enabled = true;
            audio_obj.SetActive(true);

            
        }
	}
	
	

    public void switch_audio_img()
    {
        c_img_green.GetComponent<Image>().enabled = false;
        c_img_white.GetComponent<Image>().enabled = true;
        

        a_img_green.GetComponent<Image>().enabled = true;
        a_img_white.GetComponent<Image>().enabled = false;
        control_obj.SetActive(false);
        audio_obj.SetActive(true);
        
    }
    public void switch_control_img()
    {
        a_img_green.GetComponent<Image>().enabled = false;
        a_img_white.GetComponent<Image>().enabled = true;
        

        c_img_green.GetComponent<Image>().enabled = true;
        c_img_white.GetComponent<Image>().enabled = false;
        audio_obj.SetActive(false);
        control_obj.SetActive(true);
        
    }

    public void music_btn()
    {
       

    }
    public void sound_btn()
    {
       

    }
}
