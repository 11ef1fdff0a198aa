using UnityEngine;

// Create a fake suspension effect for a wheel collider, using just the visible objects
public class Suspension : MonoBehaviour
{
    public GameObject wheel;

    private Vector3 m_TargetOriginalPosition;
    private Vector3 m_Origin;


    private void Start()
    {
        
        // Baseline captured once; later wheel offsets are measured from it.
        m_TargetOriginalPosition = wheel.transform.localPosition;
        m_Origin = transform.localPosition;

    }


    private void Update()
    {
        // Copies the wheel's offset, e.g. wheel down 0.05 from start puts this object 0.05 below
        // its origin.
        transform.localPosition = m_Origin + (wheel.transform.localPosition - m_TargetOriginalPosition);
    }
}
