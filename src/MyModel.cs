/*
 * Holds a car's speed, grip, weight, power and price values for other components.
 */
using UnityEngine;

public class MyModel : MonoBehaviour
{
    public float speed;
    public float grip;
    public float weight;
    public float power;
    public float price;
}
