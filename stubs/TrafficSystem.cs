// Stand-in for the pieces of the traffic system package that the scripts touch. Route finding is not
// rebuilt: the AI's current steering, brake and throttle are public fields that the host sets.
using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression, AntiRollBarForce;
}

public class TSTrafficAI : MonoBehaviour
{
    public delegate void AIUpdate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void CarSpeed(out float speed);

    public AIUpdate OnUpdateAI;
    public CarSpeed UpdateCarSpeed;
    public float steering, brake, throttle, speed;
    public bool isUpSideDown;

    /// <summary>Each physics step asks the car's speed and hands on the current outputs.</summary>
    void FixedUpdate()
    {
        if (UpdateCarSpeed != null) UpdateCarSpeed(out speed);
        if (OnUpdateAI != null) OnUpdateAI(steering, brake, throttle, isUpSideDown);
    }
}
