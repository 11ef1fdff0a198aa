using System.Collections;
using UnityEngine;

public class SkidTrail : MonoBehaviour
{
    [SerializeField] private float m_PersistTime;  // time in seconds that a skidmark will last


    private IEnumerator Start()
    {
        // Waits one frame per pass, then checks again.
        while (true)
        {
            yield return null;

            // when we have a parent, we must be in our final position, use that for the destroy calculation
            if (transform.parent.parent == null)
            {
                Destroy(gameObject, m_PersistTime);
            }
        }
    }
}
