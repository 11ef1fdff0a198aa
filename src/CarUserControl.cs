using UnityEngine;
using UnityStandardAssets.Vehicles.Car;


[RequireComponent(typeof (CarController))]
public class CarUserControl : MonoBehaviour
{
	private CarController m_Car; // the car controller we want to use

    private void Awake()
    {
        // get the car controller
        m_Car = GetComponent<CarController>();
    }


    private void FixedUpdate()
	{
		// pass the input to the car!
        float h = User.horizontal;
		float v = User.vertical;
		// v goes in as both accelerator and footbrake; steering values of ±2 exceed
		// CarController's steering range of -1 to 1.
		m_Car.Move(h, v, v, 0f);

	}

}
