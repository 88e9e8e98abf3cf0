using UnityEngine;

/// <summary>
/// Sits on a trail object. trailVectorPosition follows the object's position every frame, and
/// followsc puts its cube there.
/// </summary>
public class trailre : MonoBehaviour
{
    public Vector3 trailVectorPosition;

    void Update()
    {
        trailVectorPosition = transform.position;
    }
}
