// Stand-in for the animation helper that the pedestrians use: hands speed and direction to the
// Animator's "Speed" and "Direction" parameters.
using UnityEngine;

public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}
