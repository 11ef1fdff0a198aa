using UnityEngine; using System.Collections;  internal enum CarDriveType {FrontWheelDrive, RearWheelDrive, FourWheelDrive}; internal enum SpeedType{MPH, KPH};

/// <summary>
/// The game's car. Move takes the player's input every physics step: it drives the Rigidbody
/// along the car's forward with the torque against the body's mass, turns the car with the
/// steering and keeps its speed under m_Topspeed.
/// </summary>
public class CarController : MonoBehaviour
{
    public float m_FullTorqueOverAllWheels = 3000;
    public float m_Topspeed = 250;
    public car_detail cd;
    [SerializeField] private SpeedType m_SpeedType = SpeedType.KPH;
    [SerializeField] private float m_MaximumSteerAngle = 25;
    [SerializeField] private float m_BrakeTorque = 20000;
    [SerializeField] private float m_ReverseTorque = 1500;
    private Rigidbody m_Rigidbody;

    public float BrakeInput { get; private set; }

    private void Awake()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
    }

    public void Move(float steering, float accel, float footbrake, float handbrake)
    {
        steering = Mathf.Clamp(steering, -1, 1);
        accel = Mathf.Clamp(accel, 0, 1);
        BrakeInput = footbrake = -1 * Mathf.Clamp(footbrake, -1, 0);

        float speed = Vector3.Dot(m_Rigidbody.velocity, transform.TransformDirection(Vector3.forward));
        // Turns up to m_MaximumSteerAngle degrees a second while rolling, the other way in reverse.
        transform.Rotate(new Vector3(0, steering * m_MaximumSteerAngle * Mathf.Clamp(speed, -1, 1) * Time.deltaTime, 0));

        speed += accel * m_FullTorqueOverAllWheels / m_Rigidbody.mass * Time.deltaTime;
        // The footbrake slows a car rolling forward down to a stop; from a stop it reverses.
        if (speed > 0)
            speed = Mathf.Clamp(speed - footbrake * m_BrakeTorque / m_Rigidbody.mass * Time.deltaTime, 0, speed);
        else
            speed -= footbrake * m_ReverseTorque / m_Rigidbody.mass * Time.deltaTime;

        float top = m_SpeedType == SpeedType.MPH ? m_Topspeed / 2.23693629f : m_Topspeed / 3.6f;
        m_Rigidbody.velocity = transform.TransformDirection(Vector3.forward) * Mathf.Clamp(speed, -top, top);
    }
}
