/*
 * Drives a character's Animator from traffic AI commands. Start hooks two delegates on the sibling
 * TSTrafficAI, OnAIUpdate stores the AI's throttle, brake and steering, and Update passes them
 * each frame to Locomotion.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;

    float speed = 0.0f;
    public float direction = 0.0f;

    Locomotion locomotion;

    Rigidbody body;

    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        locomotion = new Locomotion(animator);
        TSTrafficAI tsAI= GetComponent<TSTrafficAI>();
        tsAI.OnUpdateAI = OnAIUpdate;
        tsAI.UpdateCarSpeed = UpdateSpeed;
    }

    /// <summary>
    /// The result is negative when the body moves backwards relative to where it faces.
    /// </summary>
    void UpdateSpeed(out float carSpeed)
    {
        // Reports the speed along the character's facing.
        carSpeed = Vector3.Dot(body.velocity, transform.forward);
 
    }

    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        // Net drive is clamped to 0..1, so braking harder than the throttle gives 0 rather than a
        // negative speed; for example, throttle 0.3 and brake 0.5 give 0.
        speed = Mathf.Clamp01(throttle - brake);
        direction = steering;
    }

    void Update()
    {
        if (animator)
        {

            // Update the animator parameters
            if (body.constraints != (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ))
            {
                // Rotation is frozen again whenever something else has changed the constraints, so
                // physics cannot tip the character over.
                body.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            }                
            
            // Steering is scaled by 45, so an input of 1 passes 45 and an input of -0.5 passes
            // -22.5.
            locomotion.Do(speed, 45 * direction);
        }
    }

} 
