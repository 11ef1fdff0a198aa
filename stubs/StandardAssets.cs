// Stand-in of the two imported asset packages that the scripts name: the camera rig's AutoCam,
// the car's CarAudio, and the cross-platform input namespace. They hold what the scripts set;
// the camera does not move and no engine sound is made.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public class AutoCam : MonoBehaviour
    {
        public float m_MoveSpeed;
        public float m_TurnSpeed;
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>The scripts name this namespace and call nothing in it.</summary>
    public static class CrossPlatformInputManager { }
}

/// <summary>The scripts only switch it on.</summary>
public class CarAudio : MonoBehaviour { }
