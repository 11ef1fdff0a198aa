using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    // Use this script to control a "brake light" for example, which lights during brake period
    public class BrakeLight : MonoBehaviour
    {
        public CarController car;       // Reference to the car controller.
        private GameObject light;


        private void Start()
        {
            
            // Expects the light as the first child; it is toggled rather than destroyed.
            light = transform.GetChild(0).gameObject;
        }


        private void Update()
        {
            // Lit on any positive brake input, switched off otherwise.
            light.SetActive(car.BrakeInput > 0);
        }

    }
}
