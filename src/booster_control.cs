/*
 * Switches the assigned car between boost and normal driving, from UI calls or from the B and N
 * keys. Boost raises torque to 8000 and top speed to 500, takes the mass from the car's
 * car_detail, and plays the ps1 and ps2 particle children. Normal restores 3000, 250 and mass 1000
 * and stops those particles. car_detail.car1 fills cc and car before use, and the static flags,
 * shared by every instance, are reset in Start.
 */
using UnityEngine;
using System.Collections;


public class booster_control : MonoBehaviour {
    public CarController cc;
    public static bool boostclick;
    public GameObject car;
    public static bool pressed;
    public static bool istimer_ended;
	// Use this for initialization
	void Start () {
        istimer_ended = false;
        boostclick = false;
        pressed = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.B))
        {
            boost_car_Speed();
            
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            normal_car_Speed();    
        }
	}
    public void boost_car_Speed()
    {
        // Boost is ignored once istimer_ended is set, while normal_car_Speed has no such guard and
        // always applies.
        if (!istimer_ended)
        {
            boostclick = true;
            GetComponent<Animator>().SetTrigger("boost");
            cc.m_FullTorqueOverAllWheels = 8000;
            cc.m_Topspeed = 500;
            // cc.cd is assigned by car_detail.Start, so the boosted mass is that car's configured
            // mass field.
            car.GetComponent<Rigidbody>().mass = cc.cd.mass;
            // Find returns null for a missing child, so a car without ps1 or ps2 simply shows no
            // particles.
            if (car.transform.Find("ps1") != null)
            {
                car.transform.Find("ps1").GetComponent<ParticleSystem>().Play();
            }
            if (car.transform.Find("ps2") != null)
            {
                car.transform.Find("ps2").GetComponent<ParticleSystem>().Play();
            }
        }
    } public void normal_car_Speed()
    {
       
        GetComponent<Animator>().SetTrigger("normal");
                boostclick = false;
                cc.m_FullTorqueOverAllWheels = 3000;
                cc.m_Topspeed = 250;
                car.GetComponent<Rigidbody>().mass = 1000;
                if (car.transform.Find("ps1") != null)
                {
                    car.transform.Find("ps1").gameObject.GetComponent<ParticleSystem>().Stop();
                }
                if (car.transform.Find("ps2") != null)
                {
                    car.transform.Find("ps2").gameObject.GetComponent<ParticleSystem>().Stop();
                }
           
        
    }


    IEnumerator wait1()
    {
        yield return new WaitForSeconds(3);
        cc.m_FullTorqueOverAllWheels = 3000;
        cc.m_Topspeed = 200;

        car.GetComponent<Rigidbody>().mass = 1000;
    }
}
