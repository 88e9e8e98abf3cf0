// Stand-in for the pieces of the car controller package that the scripts touch: its shared settings and
// the controller's speed. Driving is not rebuilt.
using UnityEngine;

public class RCC_Settings
{
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>The Rigidbody's speed in km/h, kept each frame.</summary>
    public float speed;

    void Update()
    {
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
    }
}
